using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Answers the modal dialogs that the program opens while a test runs. Under Mono, Application.Idle can stop coming
// while a modal dialog is up, so a timer looks for them; a timer ticks in the dialog's own message loop too. Each
// modal form, once it is shown, goes to the next expected answer when it is of that one's kind, else to the fallback.
// An answer is posted, so that it may open another dialog (Mono does not tick a timer again while its handler runs).
// A dialog still open after the bound is closed, and Dispose fails the test, as it does for an expected dialog that
// never came or an answer that threw. Dispose also disposes each dialog seen, so that none is left for the next test.
internal sealed class Dialogs : IDisposable
{
    private static readonly TimeSpan Bound = TimeSpan.FromSeconds(10);
    private readonly Timer timer = new Timer { Interval = 50 };
    private readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> expected = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
    private readonly Action<Form> fallback;
    private readonly Dictionary<Form, Stopwatch> open = new Dictionary<Form, Stopwatch>();
    private readonly HashSet<Form> seen = new HashSet<Form>();
    private readonly HashSet<Form> busy = new HashSet<Form>();
    private readonly List<Exception> faults = new List<Exception>();

    public Dialogs(Action<Form> fallback = null)
    {
        this.fallback = fallback;
        timer.Tick += OnTick;
        timer.Start();
    }

    // the text of Mono's MessageBoxForm; null for any other form
    public static string MessageText(Form form)
    {
        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        return text == null ? null : (string)text.GetValue(form);
    }

    public static bool IsMessageBox(Form form)
    {
        return MessageText(form) != null;
    }

    // A message box: its text goes to messages and it is closed (the program sees Cancel). False for any other form.
    public static bool Record(Form form, ICollection<string> messages)
    {
        string text = MessageText(form);
        if (text == null)
            return false;
        messages.Add(text);
        form.Close();
        return true;
    }

    // the expected answers that no dialog has had yet
    public int Pending
    {
        get { return expected.Count; }
    }

    public void Expect(Func<Form, bool> match, Action<Form> answer)
    {
        expected.Enqueue(Tuple.Create(match, answer));
    }

    public void Expect<T>(Action<T> answer, Func<T, bool> match = null) where T : Form
    {
        Expect(f => f is T dialog && (match == null || match(dialog)), f => answer((T)f));
    }

    private void OnTick(object sender, EventArgs e)
    {
        foreach (Form closed in open.Keys.Where(f => f.IsDisposed || !f.Visible).ToList())
        {
            open.Remove(closed);
        }
        List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
        foreach (Form dialog in dialogs)
        {
            bool shown = !open.ContainsKey(dialog);
            if (shown)
            {
                open[dialog] = Stopwatch.StartNew();
                seen.Add(dialog);
            }
            else if (open[dialog].Elapsed > Bound)
            {
                faults.Add(new TimeoutException(dialog.GetType().Name + " \"" + (MessageText(dialog) ?? dialog.Text) + "\" stayed open"));
                open[dialog].Restart();
                dialog.Close();
                continue;
            }
            Action<Form> answer = null;
            // a dialog still open on top after its answer (one that opened another) may take the next expected one
            bool again = !shown && !busy.Contains(dialog) && dialog == dialogs.Last() && dialog.DialogResult == DialogResult.None;
            if ((shown || again) && expected.Count > 0 && expected.Peek().Item1(dialog))
            {
                answer = expected.Dequeue().Item2;
            }
            else if (shown)
            {
                answer = fallback;
            }
            if (answer != null)
            {
                open[dialog].Restart();
                busy.Add(dialog);
                dialog.BeginInvoke((Action)(() =>
                {
                    try { answer(dialog); }
                    catch (Exception ex) { faults.Add(ex); dialog.Close(); }
                    finally { busy.Remove(dialog); }
                }));
            }
        }
    }

    // Pumps messages until done, for a bound; fails when it is not done by then.
    public static void WaitFor(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 20000)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Application.DoEvents();
        Assert.True(done(), string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-"))));
    }

    public void Dispose()
    {
        timer.Dispose();
        foreach (Form dialog in seen.Concat(Application.OpenForms.Cast<Form>().Where(f => f.Modal)).ToList())
        {
            dialog.Dispose();
        }
        if (expected.Count > 0)
        {
            faults.Add(new Exception(expected.Count + " expected dialog(s) not shown"));
        }
        if (faults.Count > 0)
        {
            throw new AggregateException(faults);
        }
    }
}
