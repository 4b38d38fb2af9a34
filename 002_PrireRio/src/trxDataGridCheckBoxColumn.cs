using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using PrireRio;

namespace PrireRio {
	/// <summary>
	/// Edits boolean cells with a CheckBox bound through CheckState and paints them with bitmaps
	/// instead of the control.
	/// </summary>
	public class trxDataGridCheckBoxColumn : trxDataGridCustomColumnBase {
		#region Class Variables
		private bool FThreeState;
		/// <summary>
		/// DBNull is the default so empty database fields paint as indeterminate.
		/// </summary>
		private object _nullValue = DBNull.Value;
		private Bitmap bmp_checked = resCheckBox._1_16;
		private Bitmap bmp_unchecked = resCheckBox._0_16;
		private Bitmap bmp_tristate = resCheckBox._1_161;
		#endregion

		#region System.Windows.Forms.CheckBox & trxDataGridCustomColumnBase

		#region Properties

		public override object NullValue {
			get {
				return _nullValue;
			}
			set {
				// This is a reference comparison, so an equal boxed value still counts as a change
				// and repaints.
				if (value != _nullValue) {
					_nullValue = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets the underlying HostedControl as CheckBox if it is one, or null if the object is not yet initialized
		/// </summary>
		public virtual CheckBox CheckBox {
			get {
				return this.HostedControl as CheckBox;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the check box should have three states or two states.
		/// </summary>
		public bool ThreeState {
			get {
				return this.FThreeState;
			}
			set {
				if (this.FThreeState == value) {
					return;
				}
				// Only new hosted controls pick this up; a CheckBox already created keeps its old
				// setting.
				this.FThreeState = value;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Specifies which property of HostedControl should be used when reading and updating the grid's data.
		/// </summary>
		protected override string GetBoundPropertyName() {
			return ("CheckState");
		}

		/// <summary>
		/// Creates the hosted CheckBox object that will be rendered inline with the grid's data
		/// </summary>
		protected override Control CreateHostedControl() {
			CheckBox ret = new CheckBox();
			ret.BackColor = Color.White;
			ret.ThreeState = this.FThreeState;
			return (ret);
		}

		/// <summary>
		/// Called to paint the CheckBox, this method determines whether the checkbox is checked or unchecked.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			this.DrawBackground(g, bounds, rowNum, backBrush);
			//we have to use an extra check because users can set the value directly
			object value = PropertyDescriptor.GetValue(source.List[rowNum]);
			// Any IConvertible value such as 1, 0 or "True" becomes a bool; values that are not
			// convertible fall through to indeterminate.
			if (value != null && value != NullValue && value is IConvertible) {
				try {
					value = ((IConvertible)value).ToBoolean(this.FormatInfo);
				} catch (InvalidCastException) {
				} catch (FormatException) {
				}
			}

			// A bool paints checked or unchecked; null, NullValue and all others paint
			// indeterminate.
			DrawCheckBox(g, bounds, value is bool ? (bool)value ? CheckState.Checked : CheckState.Unchecked : CheckState.Indeterminate);

			updateHostedControl();
		}

		/// <summary>
		/// Paints the default CheckBox based on its three possible states(ThreeState)
		/// http://msdn.microsoft.com/msdnmag/issues/05/06/netmatters/#tip2
		/// </summary>
		private void DrawCheckBox(Graphics g, Rectangle bounds, CheckState state) {
			if (state == CheckState.Checked) {
				if (this.bmp_checked != null) {
					Rectangle sourceRectangle = new Rectangle(0, 0, this.bmp_checked.Width, this.bmp_checked.Height);
					// A square as tall as the row keeps the image from stretching to the column
					// width.
					Rectangle destinationRectangle = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Height);

					g.DrawImage(this.bmp_checked, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
				}
			} else if (state == CheckState.Unchecked) {
				if (this.bmp_unchecked != null) {
					Rectangle sourceRectangle = new Rectangle(0, 0, this.bmp_unchecked.Width, this.bmp_unchecked.Height);
					Rectangle destinationRectangle = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Height);

					g.DrawImage(this.bmp_unchecked, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
				}
			} else if (state == CheckState.Indeterminate) {
				if (this.bmp_tristate != null) {
					Rectangle sourceRectangle = new Rectangle(0, 0, this.bmp_tristate.Width, this.bmp_tristate.Height);
					Rectangle destinationRectangle = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Height);

					g.DrawImage(this.bmp_tristate, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
				}
			}
		}
		#endregion
		#endregion
	}
}
