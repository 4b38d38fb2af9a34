/*
 * Hosts a borderless multiline TextBox, aligned to the column's Alignment, as the inline editor,
 * and binds it through its Text property.
 */
using System.Windows.Forms;

namespace PrireRio {
	public class trxDataGridTextBoxColumn : trxDataGridCustomColumnBase {
		public virtual TextBox TextBox {
			get {
				return HostedControl as TextBox;
			}
		}

		protected override string GetBoundPropertyName() {
			return ("Text");
		}

		protected override Control CreateHostedControl() {
			TextBox ret = new TextBox();
			ret.BorderStyle = System.Windows.Forms.BorderStyle.None;
			ret.Multiline = true;
			ret.TextAlign = Alignment;
			return (ret);
		}
	}
}
