using System.Windows.Forms;

namespace PrireRio {
    /// <summary>
    /// Edits cells with a ComboBox; with no bound property override it uses the base class default.
    /// </summary>
    public class trxDataGridComboBoxColumn : trxDataGridCustomColumnBase {
        #region System.Windows.Forms.ComboBox & trxDataGridCustomColumnBase

        #region Protected Methods

        /// <summary>
        /// Creates the hosted ComboBox object that will be rendered inline with the grid's data
        /// </summary>
        protected override Control CreateHostedControl() {
            ComboBox ret = new ComboBox();
            // DropDown style lets the user type a value as well as choose one from the list.
            ret.DropDownStyle = ComboBoxStyle.DropDown;
            return ret;
        }

        #endregion

        #endregion
    }
}
