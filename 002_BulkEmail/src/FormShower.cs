/*
 * Shows a form as an MDI child of FormStack.MdiForm with a diagonal white-to-blue gradient
 * background. On every activation it maximizes the form and centres its primary control. Forms
 * passed in must implement ICommonForm, because the Activated handler casts the sender to it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace BulkEmail
{
    class FormShower
    {
        // Form.OnActivated, which raises a form's Activated event.
        private static readonly MethodInfo OnActivated = typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void ShowForm(Form frm)
        {
            frm.MdiParent = FormStack.MdiForm;
            frm.Paint += new PaintEventHandler(getForm_Paint);
            frm.Activated += new EventHandler(getForm_Activated);
            // Mono raises a child's Activated only when the child itself is activated, not when it
            // becomes the active child because another one closed; the main window's
            // MdiChildActivate raises it then.
            Form mdi = frm.MdiParent;
            // The handler is made per form and removed on FormClosed, so a closed form is not
            // invoked again and is not held by the parent's event list.
            EventHandler childActivate = delegate
            {
                if (mdi.ActiveMdiChild == frm)
                    OnActivated.Invoke(frm, new object[] { EventArgs.Empty });
            };
            mdi.MdiChildActivate += childActivate;
            frm.FormClosed += delegate { mdi.MdiChildActivate -= childActivate; };
            frm.Visible = true;
            frm.BringToFront();
        }
        private static void getForm_Activated(Object sender, EventArgs e)
        {
            ICommonForm frm = (ICommonForm)sender;
            frm.getForm.WindowState = FormWindowState.Maximized;
            // Centring example: form width 1000 and control width 600 give Left (1000 - 600) / 2 =
            // 200.
            frm.getPrimaryControl.Left = (frm.getForm.Width - frm.getPrimaryControl.Width) / 2;
            frm.getPrimaryControl.Top = (frm.getForm.Height - frm.getPrimaryControl.Height) / 2;
        }
        private static void getForm_Paint(Object sender, PaintEventArgs e)
        {
            Form frm = (Form)sender;
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.LinearGradientBrush brush;
            // The gradient runs from the top-left to the bottom-right corner of the form's outer
            // size, and the fill covers the whole painted area.
            brush = new LinearGradientBrush(new Point(0, 0), new Point(frm.Width, frm.Height), Color.White, Color.FromArgb(72, 159, 255));
            g.FillRectangle(brush, 0, 0, frm.Width, frm.Height);
        }
    }
}
