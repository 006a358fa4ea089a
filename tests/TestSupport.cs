/*
 * Gives the tests reflective access to private members of the form and other objects by name,
 * answers modal dialogs from a timer while an action runs, and writes image files. Get, Set and
 * Call look members up with Flags, and a Type target means static members. GetPointer compiles a
 * small dynamic method to read pointer fields. AnswerDialogs depends on the Windows Forms timer
 * ticking inside a dialog's modal loop on the same thread. WriteBip writes the header fields in a
 * fixed order and then the pixels as RGB bytes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// Reaches the form's private members by name, and writes image files in the README's layout.
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>
        /// Public and non-public, instance and static members, but private members declared in base
        /// classes are not found.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string name)
        {
            // A Type target means a static member of that type, read with a null instance.
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            FieldInfo field = type.GetField(name, Flags);
            if (field != null)
            {
                return (T)field.GetValue(instance);
            }
            // Falls back to a property. If neither a field nor a property has the name,
            // GetProperty returns null and the call throws NullReferenceException.
            return (T)type.GetProperty(name, Flags).GetValue(instance, null);
        }

        /// <summary>
        /// A pointer field's value (Mono's reflection cannot read pointer fields).
        /// </summary>
        public static IntPtr GetPointer(object target, string name)
        {
            // The dynamic method is owned by the target's type and skips visibility checks, which
            // lets it load a private field.
            DynamicMethod method = new DynamicMethod("get" + name, typeof(IntPtr), new[] { typeof(object) }, target.GetType(), true);
            ILGenerator il = method.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, target.GetType());
            // Loads the field, then Conv_I turns the pointer into a native int, which is returned
            // as an IntPtr.
            il.Emit(OpCodes.Ldfld, target.GetType().GetField(name, Flags));
            il.Emit(OpCodes.Conv_I);
            il.Emit(OpCodes.Ret);
            return (IntPtr)method.Invoke(null, new[] { target });
        }

        public static void Set(object target, string name, object value)
        {
            // Works on fields only, with no property fallback as in Get.
            target.GetType().GetField(name, Flags).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            try
            {
                // GetMethod throws AmbiguousMatchException when the name is overloaded, so only
                // unique method names can be called.
                return type.GetMethod(name, Flags).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so assertions and test output show it
                // instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs action while a timer answers each modal dialog it opens: answer gets the dialog
        /// and closes it (null: Cancel). Gives the texts the dialogs showed.
        /// </summary>
        public static List<string> AnswerDialogs(Action action, Action<Form> answer = null)
        {
            List<string> texts = new List<string>();
            List<Form> answered = new List<Form>();
            // A Windows Forms timer ticks on this thread, including inside a modal dialog's
            // message loop, which is how it reaches dialogs that the action opens.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Only the topmost dialog: answering one may open another, whose ticks come nested.
                Form top = null;
                // The last modal, visible form in the list is taken as the top one.
                foreach (Form form in GetOpenForms())
                {
                    if (form.Modal && form.Visible)
                    {
                        top = form;
                    }
                }
                // Each dialog is answered only once; later ticks that come while it is still
                // closing pass over it.
                if (top == null || answered.Contains(top))
                {
                    return;
                }
                answered.Add(top);
                // The text is read before the dialog is answered, so the returned list holds the
                // dialogs in the order they were met.
                texts.Add(AllText(top));
                if (answer != null && top.AcceptButton != null)
                {
                    // Posted, so that this timer ticks again in the dialogs that the answer opens.
                    top.BeginInvoke(answer, top);
                }
                else
                {
                    // A message box, or a dialog to cancel.
                    top.DialogResult = answer != null ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped in finally, so a failing action leaves no timer running to
                // answer later tests' dialogs.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        static IEnumerable<Form> GetOpenForms()
        {
            // Exposes the untyped collection as a sequence of forms for the loop above.
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        public static string AllText(Control control)
        {
            // Pre-order: the control's own text, then the text of each child and its descendants,
            // separated by newlines.
            StringBuilder text = new StringBuilder(control.Text);
            foreach (Control child in control.Controls)
            {
                text.Append("\n").Append(AllText(child));
            }
            return text.ToString();
        }

        /// <summary>
        /// Writes an image file: the 108-byte header, then lineCount lines of angularResolution
        /// RGB pixels; pixel(line, x) gives each pixel's colour as 0xRRGGBB.
        /// </summary>
        public static void WriteBip(string path, int angularResolution, int lineCount, float startDepth, float depthStep,
            char orientation, char direction, Func<int, int, int> pixel, string locality = "Site", string boring = "B-1")
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // Four ASCII magic bytes, then the header fields in their fixed order;
                // BinaryWriter writes numbers little-endian.
                w.Write(Encoding.ASCII.GetBytes("BIPS"));
                // Written as 1, and the reader reports it back as the file version.
                w.Write(1);
                w.Write(Fixed(locality, 20));
                w.Write(Fixed(boring, 20));
                // The short, the float, the two fixed texts and the three integers that follow are
                // fixed values that no test here checks.
                w.Write((short)1);
                w.Write((byte)orientation);
                w.Write((byte)direction);
                w.Write(0.5f);
                w.Write(Fixed("2026/12/01", 12));
                w.Write(Fixed("10:20:30", 12));
                w.Write(10);
                w.Write(20);
                w.Write(30);
                // The last four fields end the 108-byte header: line count, start depth, depth per
                // line and number of columns.
                w.Write(lineCount);
                w.Write(startDepth);
                w.Write(depthStep);
                w.Write(angularResolution);
                for (int line = 0; line < lineCount; line++)
                {
                    for (int x = 0; x < angularResolution; x++)
                    {
                        int c = pixel(line, x);
                        // Each pixel takes three bytes, red, green and blue, from 0xRRGGBB; any
                        // bits above these are dropped.
                        w.Write((byte)(c >> 16));
                        w.Write((byte)(c >> 8));
                        w.Write((byte)c);
                    }
                }
            }
        }

        /// <summary>
        /// The array is zero-padded to size. Encoding.GetBytes throws ArgumentException when the
        /// encoded text needs more than size bytes, so text is never silently cut off.
        /// </summary>
        static byte[] Fixed(string text, int size)
        {
            byte[] bytes = new byte[size];
            Encoding.UTF8.GetBytes(text, 0, text.Length, bytes, 0);
            return bytes;
        }
    }
}
