using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms wants one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalvafen.nrControls.Tests
{
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a control's protected On... method, as the host does on input.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Paints the control as its OnPaint does, into a bitmap of its size.</summary>
        public static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                Raise(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            return bitmap;
        }

        public static bool Same(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        /// <summary>
        /// Runs open, which shows a modal dialog, clicks the dialog's button with the given text
        /// once it is up, and returns the dialog's form.
        /// </summary>
        public static Form Answer(Action open, string button)
        {
            Form dialog = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    All(dialog).OfType<Button>()
                        .First(b => b.Text == button).PerformClick();
                };
                timer.Start();
                open();
            }
            Assert.NotNull(dialog);
            return dialog;
        }

        static Control[] All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }
    }
}
