/*
 * Gives DataGridViewProgressCell a components container, which InitializeComponent creates, and a
 * Dispose override that releases it before the base cell.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Calrito.Controls
{
    public partial class DataGridViewProgressCell
    {
        System.ComponentModel.IContainer components = null;

        //action for the Initialize Component
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        //action for the clen up the usese resource
        protected override void Dispose(bool disposing)
        {
            // While InitializeComponent has not run, components is null and only the base dispose
            // happens.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
