using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Form1 as the program builds it, shown on the test's thread, with its private members reached
/// by name.
/// </summary>
public sealed class Ui : IDisposable
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    public readonly Form1 F = new Form1();

    public Ui()
    {
        F.Show();
        Application.DoEvents();
    }

    public T Get<T>(string Name) => (T)typeof(Form1).GetField(Name, All).GetValue(F);

    public object Call(string Name, params object[] Args) => typeof(Form1).GetMethod(Name, All).Invoke(F, Args);

    /// <summary>
    /// Tabs 0-3 hold dataGridView1, 2, 4 and 3.
    /// </summary>
    public DataGridView Grid(int Tab) => Get<DataGridView>("dataGridView" + new[] { 1, 2, 4, 3 }[Tab]);

    public DataGridView Tab(int Tab)
    {
        Get<TabControl>("tabControl1").SelectedIndex = Tab;
        return Grid(Tab);
    }

    public void Menu(string Item) => Get<ToolStripMenuItem>(Item + "ToolStripMenuItem").PerformClick();

    public void Select(DataGridView Dgv, int Start, int Count)
    {
        Dgv.CurrentCell = Dgv[0, Start];
        Dgv.ClearSelection();
        for (int i = Start; i < Start + Count; i++)
        {
            Dgv.Rows[i].Selected = true;
        }
    }

    /// <summary>
    /// Raises a grid event through the grid's own protected On* method.
    /// </summary>
    public static void Raise(DataGridView Dgv, string Event, EventArgs E) => typeof(DataGridView).GetMethod("On" + Event, All, null, new[] { E.GetType() }, null).Invoke(Dgv, new object[] { E });

    /// <summary>
    /// Types Text into a cell as a user would: begin edit, the editing control's text, end edit.
    /// </summary>
    public static void Type(DataGridView Dgv, int Col, int Row, string Text)
    {
        Dgv.CurrentCell = Dgv[Col, Row];
        Dgv.BeginEdit(true);
        Dgv.EditingControl.Text = Text;
        Dgv.EndEdit();
    }

    /// <summary>
    /// Clicks a button cell of a row: mouse down (keeping the selection as the program does), the
    /// grid's own selection of that row, then the content click.
    /// </summary>
    public static void Click(DataGridView Dgv, int Col, int Row)
    {
        Raise(Dgv, "CellMouseDown", new DataGridViewCellMouseEventArgs(Col, Row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Dgv.CurrentCell = Dgv[Col, Row];
        Raise(Dgv, "CellContentClick", new DataGridViewCellEventArgs(Col, Row));
    }

    /// <summary>
    /// Runs each action in turn on the next modal window (a dialog or a message box) once it is
    /// open; the texts of the windows handled are kept in Shown.
    /// </summary>
    static Exception Failure;
    public static System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();
    public static void Answer(params Action<Form>[] Acts)
    {
        Shown.Clear();
        var Todo = new System.Collections.Generic.Queue<Action<Form>>(Acts);
        Form Last = null;
        Timer Tm = new Timer { Interval = 50 };
        Tm.Tick += (s, e) =>
        {
            Form Dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != Last);
            if (Dlg != null)
            {
                Last = Dlg;
                // Mono's message box draws its text itself and keeps it in a field of its own.
                var Own = Dlg.GetType().GetFields(All & ~BindingFlags.Static).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(Dlg));
                Shown.Add(Dlg.Text + "|" + string.Join("|", Controls(Dlg).Select(c => c.Text).Concat(Own)));
                try
                {
                    Todo.Dequeue()(Dlg);
                }
                catch (Exception Ex)
                {
                    Failure = Ex;
                    Dlg.DialogResult = DialogResult.Cancel;
                }
                if (Todo.Count == 0)
                {
                    Tm.Stop();
                }
            }
        };
        Tm.Start();
    }

    /// <summary>
    /// Runs the message loop until Done holds or the seconds run out.
    /// </summary>
    public static bool Wait(Func<bool> Done, int Seconds)
    {
        DateTime End = DateTime.Now.AddSeconds(Seconds);
        while (!Done() && DateTime.Now < End)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(2);
        }
        return Done();
    }

    public static System.Collections.Generic.IEnumerable<Control> Controls(Control C) => C.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

    /// <summary>
    /// Picks Item in the dialog's list (Form8, Form9) and presses OK.
    /// </summary>
    public static void Choose(Form Dlg, string Item)
    {
        Ui.Controls(Dlg).OfType<ListBox>().Single().SelectedItem = Item;
        Ui.Press(Dlg, "OK");
    }

    public static void Press(Form Dlg, string Text) => Controls(Dlg).OfType<Button>().First(b => b.Text == Text).PerformClick();

    /// <summary>
    /// The button of a message box that gives Result.
    /// </summary>
    public static void Press(Form Dlg, DialogResult Result)
    {
        Button B = Controls(Dlg).OfType<Button>().FirstOrDefault(b => b.DialogResult == Result);
        if (B != null)
        {
            B.PerformClick();
        }
        else
        {
            Dlg.DialogResult = Result;
        }
    }

    public void Dispose()
    {
        F.Close();
        F.Dispose();
        Exception Ex = Failure;
        Failure = null;
        if (Ex != null)
        {
            throw new Exception("A dialog's answer failed", Ex);
        }
    }
}
