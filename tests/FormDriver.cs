using System;
using System.Reflection;
using System.Windows.Forms;
using Sgry.Azuki;
using Sgry.Azuki.WinForms;
using Xunit;

// WinForms under Mono wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace medit.Tests
{
    /// <summary>
    /// Drives Form1 as the program does, without showing it: a new document, text put in through
    /// its DocumentFile, and its own handlers called by reflection.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public FormDriver(string text = "")
        {
            Call("DoNewFile");
            Doc.Text = text;
            Doc.SetSelection(0, 0);
        }

        public DocumentFile File { get { return Get<DocumentFile>("_documentFile"); } }

        public Document Doc { get { return File.CurrentDocument; } }

        public AzukiControl Editor { get { return Get<AzukiControl>("azukiControl1"); } }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            var info = typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Click(string handler)
        {
            Call(handler, this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Get<Form>("_checkResultForm").Dispose();
            Get<Form>("_findReplaceForm").Dispose();
            Form.Dispose();
        }
    }
}
