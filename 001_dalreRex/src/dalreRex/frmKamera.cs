/*
 * Camera dialog: on load it scales its controls, then one button stores a captured picture in
 * imgSon and closes with OK, and the other closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmKamera : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because the Load handler calls it.
        /// </summary>
        public lorvilioLib SrvLib;

        public frmKamera()
        {
            InitializeComponent();
        }

        private void frmKamera_Closing(object sender, CancelEventArgs e)
        {
        }

        private void frmKamera_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
        }

        private void trxGradientObject2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void trxGradientObject1_Click(object sender, EventArgs e)
        {
            // imgSon is hidden but public, so the picture stays readable after the dialog returns
            // OK.
            imgSon.Image = Camera.CameraDevice.TakePicture();
            DialogResult = DialogResult.OK;
        }
    }
}
