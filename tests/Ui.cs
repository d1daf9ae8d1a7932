using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using SelviTia;

namespace Tests
{
    /// <summary>
    /// Drives the panel's forms as a user would: answers the dialogs a call opens (they block under Xvfb), fills
    /// controls and clicks buttons or calls handlers.
    /// </summary>
    internal static class Ui
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // Runs act; each message box it shows gets answer and its text is returned, each other form it opens goes to fill.
        internal static List<string> Shown(Action act, DialogResult answer = DialogResult.Yes, Action<Form> fill = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(f));
                        f.DialogResult = answer;
                    }
                    else
                    {
                        fill?.Invoke(f);
                    }
                }
            };
            t.Start();
            try
            {
                act();
            }
            finally
            {
                t.Dispose();
            }
            return texts;
        }

        // A form's field (a control) by name, from its class or a base class.
        internal static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null)
                {
                    return (T)f.GetValue(form);
                }
            }
            return default(T);
        }

        // Calls the form's handler of that name (from its class or a base class) with e, passing each form it opens to fill;
        // returns the message boxes' texts, or null when the form has no such handler.
        internal static List<string> Call(object form, string handler, EventArgs e, Action<Form> fill = null)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(handler, Any);
                if (m != null)
                {
                    return Shown(() => m.Invoke(form, new object[] { null, e }), DialogResult.Yes, fill);
                }
            }
            return null;
        }

        // Sets the named controls (a check box by "true"/"false", others' Text), then calls the handler of that name, or
        // shows the form and clicks the button of that name; returns the message boxes' texts.
        internal static List<string> Click(Form form, string name, params string[] fieldsAndTexts)
        {
            Button button = Field<Button>(form, name);
            if (button != null)
            {
                form.Show();
            }
            for (int i = 0; i + 1 < fieldsAndTexts.Length; i += 2)
            {
                Control c = Field<Control>(form, fieldsAndTexts[i]);
                if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = fieldsAndTexts[i + 1] == "true";
                }
                else
                {
                    c.Text = fieldsAndTexts[i + 1];
                }
            }
            return button == null ? Call(form, name, EventArgs.Empty) : Shown(() => button.PerformClick());
        }

        // Runs test with the cloud stand-in on a free port as the program's HTTP proxy, its buckets in folder.
        internal static void Cloud(string folder, Action test)
        {
            int port = new Random().Next(20000, 40000);
            Stubs.CloudService.start(port, folder);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            try
            {
                test();
            }
            finally
            {
                Stubs.CloudService.stop();
            }
        }

        // The order id of the payment code that the panel's Parameter dialog gets for that many GB and years.
        internal static string Order(string space, string years)
        {
            using (Parameter p = new Parameter("open"))
            {
                p.Show();
                Field<ComboBox>(p, "cmbspace").SelectedItem = space;
                Field<ComboBox>(p, "cmbyear").SelectedItem = years;
                Click(p, "btnpay");
                string code = Field<TextBox>(p, "txtqrcode").Text;
                return code.Substring(code.IndexOf("pr=") + 3).Split('&')[0];
            }
        }
    }
}
