using System.Windows.Forms;

namespace PrireRio {
	/// <summary>
	/// Edits date cells with a DateTimePicker bound through its Value property, so the bound column
	/// must hold values the picker accepts as a DateTime.
	/// </summary>
	public class trxDataGridDateTimePickerColumn : trxDataGridCustomColumnBase {
		//-------------------------------------------------------------------------
		//----------------------------CLASS METHODS--------------------------------
		//-------------------------------------------------------------------------
		#region System.Windows.Forms.DateTimePicker & trxDataGridCustomColumnBase

		public virtual DateTimePicker DateTimePicker {
			get {
				return HostedControl as DateTimePicker;
			}
		}

		#region Protected Methods

		protected override string GetBoundPropertyName() {
			return ("Value");
		}

		/// <summary>
		/// Creates the hosted DateTimePicker object that will be rendered inline with the grid's data.
		/// </summary>
		protected override Control CreateHostedControl() {
			DateTimePicker ret = new DateTimePicker();
			// The short date format keeps the picker narrow enough for a grid cell.
			ret.Format = DateTimePickerFormat.Short;
			return ret;
		}
		#endregion

		#endregion
	}
}
