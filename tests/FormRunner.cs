using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VA_11_KIDS_TranslationTool.Tests
{
    /// <summary>
    /// Shows a Form1 and clicks its buttons; every dialog the click opens (folder dialog, message
    /// boxes) is closed by a timer, which first sets the folder dialog's path when one is given.
    /// </summary>
    public sealed class FormRunner : IDisposable
    {
        public static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;
        public readonly Form1 Form = new Form1();

        public FormRunner()
        {
            foreach (string dir in Directory.GetDirectories(Root).Where(d => Path.GetFileName(d).StartsWith("original") || Path.GetFileName(d).StartsWith("translated")))
                Directory.Delete(dir, true);
            Form.Show();
        }

        public string Log => Form.Controls["logTextBox"].Text;

        public void Click(string button, string selectedPath = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (selectedPath != null)
                    ((FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).SelectedPath = selectedPath;
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                    open.Close();
            };
            timer.Start();
            try { ((Button)Form.Controls[button]).PerformClick(); }
            finally { timer.Dispose(); }
        }

        public void Dispose() => Form.Dispose();
    }
}
