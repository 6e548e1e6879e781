/*
 * Keeps one WriteBoard overlay, created on the first Show call and afterwards only shown or
 * hidden. Both Show overloads dock it to fill the given parent. Later calls reuse the existing
 * instance and do not move it to a new parent. Hide disables and hides it but keeps it, and all
 * three methods swallow exceptions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace banbantong
{
    public class LayerCommand
    {
        public WriteBoard m_OpaqueLayer = null;
        /// <summary>
        /// Remembers the last control passed to Show(Control).
        /// </summary>
        private Control panelcontrol;
        /// <summary>
        /// 演示板书back
        /// </summary>
        /// <param name="control"></param>
        public void Show(Control control)
        {
            try
            {
                panelcontrol = control;
                if (m_OpaqueLayer == null)
                {
                    m_OpaqueLayer = new WriteBoard();
                    m_OpaqueLayer.Dock = DockStyle.Fill;
                    m_OpaqueLayer.Location = new Point(0, 0);
                    // Added without a z-order change, unlike the form overload.
                    control.Controls.Add(m_OpaqueLayer);
                }
                m_OpaqueLayer.Enabled = true;
                m_OpaqueLayer.Visible = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 演示板书
        /// </summary>
        /// <param name="frm"></param>
        public void Show(Form frm)
        {
            try
            {
                if (m_OpaqueLayer == null)
                {
                    m_OpaqueLayer = new WriteBoard();
                    frm.Controls.Add(m_OpaqueLayer);
                    m_OpaqueLayer.Dock = DockStyle.Fill;
                    // Brought to the front so it covers controls already on the form.
                    m_OpaqueLayer.BringToFront();
                }
                m_OpaqueLayer.Enabled = true;
                m_OpaqueLayer.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 隐藏板书
        /// </summary>
        public void Hide()
        {
            try
            {
                if (m_OpaqueLayer != null)
                {
                    // The instance stays in its parent, so the next Show only re-enables it.
                    m_OpaqueLayer.Visible = false;
                    m_OpaqueLayer.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
