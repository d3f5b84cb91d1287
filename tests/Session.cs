using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EIO12S;
using Module = ModuleStandIn.Module;
using Xunit;

// One main window and one module on port 2222 at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window as Main starts it, beside a module stand-in on 127.0.0.1:2222. Tests drive the
/// window through its controls as a user does, and read the module's state.
/// </summary>
sealed class Session : IDisposable
{
    public readonly Module Module;
    public readonly frmMain Form;
    /// <summary>The texts of the message boxes the window showed; each is closed as it opens.</summary>
    public readonly List<string> Messages = new List<string>();
    readonly System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 50 };
    readonly bool listening;

    public Session(string model = "EIO12S", bool listening = true)
    {
        Module = new Module(model, "1.20");
        this.listening = listening;
        if (listening)
            Module.Start();
        dismiss.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
            {
                Messages.Add((string)Field(box, "msgbox_text"));
                box.Close();
            }
        };
        dismiss.Start();
        Form = new frmMain();
        Form.Show();
        Application.DoEvents();
    }

    public static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    public T Get<T>(string name)
    {
        return (T)Field(Form, name);
    }

    public T Get<T>(string array, int index)
    {
        return Get<T[]>(array)[index];
    }

    public object Call(string method, params object[] args)
    {
        return typeof(frmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
    }

    /// <summary>Raises a control's event as the user does, e.g. Raise(button, "OnClick").</summary>
    public static void Raise(Control control, string on, EventArgs e)
    {
        control.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    public void Click(string control)
    {
        Raise(Get<Control>(control), "OnClick", EventArgs.Empty);
    }

    public void Connect(string address = "127.0.0.1")
    {
        Get<TextBox>("txtIP").Text = address;
        Click("btnConnect");
    }

    /// <summary>Brings a page to the front, with the pages that hold it.</summary>
    public void Open(params string[] pages)
    {
        foreach (string name in pages)
        {
            TabPage page = Get<TabPage>(name);
            ((TabControl)page.Parent).SelectedTab = page;
        }
        Application.DoEvents();
    }

    /// <summary>Lets the window run until the condition holds or the time is up.</summary>
    public bool Until(Func<bool> condition, double seconds = 5)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return condition();
    }

    public void Wait(double seconds)
    {
        Until(() => false, seconds);
    }

    public void Dispose()
    {
        dismiss.Dispose();
        Form.Dispose();
        if (listening)
            Module.Stop();
    }
}
