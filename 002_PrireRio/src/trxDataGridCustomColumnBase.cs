using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PrireRio {
	/// <summary>
	/// A DataGrid column that paints its cells itself and, while a cell is edited, lays the control
	/// from CreateHostedControl over it. The control's GetBoundPropertyName property carries the cell
	/// value; it is written back on Commit only when it differs from what Edit put there.
	/// </summary>
	public abstract class trxDataGridCustomColumnBase : DataGridColumnStyle {
		private Control _hostedControl;
		private Color _alternatingBackColor = Color.Empty;
		private string _format;
		private CurrencyManager _source;
		private int _editRow = -1;
		private object _editValue;
		private bool _started;
		private bool _binding;

		public DataGrid Owner { get; set; }
		public virtual object NullValue { get; set; } = DBNull.Value;
		public IFormatProvider FormatInfo { get; set; }

		/// <summary>
		/// Back colour of the odd rows of this column; Color.Empty leaves the grid's own colour.
		/// </summary>
		public Color AlternatingBackColor {
			get { return _alternatingBackColor; }
			set {
				if (_alternatingBackColor != value) {
					_alternatingBackColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Format string for IFormattable cell values, e.g. "N2".
		/// </summary>
		public string Format {
			get { return _format; }
			set {
				if (_format != value) {
					_format = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Created on first use, so settings made after construction (Alignment, ThreeState) reach it.
		/// </summary>
		public Control HostedControl {
			get {
				if (_hostedControl == null) {
					_hostedControl = CreateHostedControl();
					_hostedControl.Visible = false;
					EventInfo changed = _hostedControl.GetType().GetEvent(GetBoundPropertyName() + "Changed");
					if (changed != null)
						changed.AddEventHandler(_hostedControl, new EventHandler(HostedValueChanged));
				}
				return _hostedControl;
			}
		}

		protected virtual string GetBoundPropertyName() {
			return ("Text");
		}

		protected virtual Control CreateHostedControl() {
			return new TextBox();
		}

		private DataGrid Grid {
			get { return Owner ?? (DataGridTableStyle == null ? null : DataGridTableStyle.DataGrid); }
		}

		private PropertyDescriptor BoundProperty {
			get { return TypeDescriptor.GetProperties(HostedControl)[GetBoundPropertyName()]; }
		}

		private void HostedValueChanged(object sender, EventArgs e) {
			if (_binding || _started || _editRow < 0)
				return;
			_started = true;
			ColumnStartedEditing(HostedControl);
		}

		private bool IsNull(object value) {
			return value == null || value == DBNull.Value || value == NullValue;
		}

		protected string GetText(object value) {
			if (IsNull(value))
				return NullText;
			if (!string.IsNullOrEmpty(_format) && value is IFormattable)
				return ((IFormattable)value).ToString(_format, FormatInfo);
			return Convert.ToString(value, FormatInfo);
		}

		private object ToHosted(object value, Type type) {
			if (type == typeof(string))
				return GetText(value);
			if (type == typeof(CheckState)) {
				if (IsNull(value) || !(value is IConvertible))
					return CheckState.Indeterminate;
				return ((IConvertible)value).ToBoolean(FormatInfo) ? CheckState.Checked : CheckState.Unchecked;
			}
			if (IsNull(value))
				return null;
			return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, FormatInfo);
		}

		private object FromHosted(object value) {
			Type target = PropertyDescriptor.PropertyType;
			target = Nullable.GetUnderlyingType(target) ?? target;
			if (value is CheckState) {
				if ((CheckState)value == CheckState.Indeterminate)
					return NullValue;
				value = (CheckState)value == CheckState.Checked;
			}
			else if (value is string && ((string)value == NullText || ((string)value).Length == 0 && target != typeof(string)))
				return NullValue;
			if (target == typeof(object) || target.IsInstanceOfType(value))
				return value;
			return Convert.ChangeType(value, target, FormatInfo);
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible) {
			DataGrid grid = Grid;
			Control c = HostedControl;
			if (grid == null)
				return;
			if (c.Parent != grid)
				grid.Controls.Add(c);
			_source = source;
			_editRow = rowNum;
			_started = false;
			PropertyDescriptor prop = BoundProperty;
			_binding = true;
			try {
				object value = ToHosted(GetColumnValueAtRow(source, rowNum), prop.PropertyType);
				if (value != null)
					prop.SetValue(c, value);
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) {
				// A value the control cannot show leaves the control as it was.
			}
			finally {
				_binding = false;
			}
			_editValue = prop.GetValue(c);
			bool ro = readOnly || ReadOnly || (DataGridTableStyle != null && DataGridTableStyle.ReadOnly);
			// Typing into a grid cell that is not yet edited starts the edit with the typed text.
			if (!ro && !string.IsNullOrEmpty(displayText) && prop.PropertyType == typeof(string))
				prop.SetValue(c, displayText);
			c.Enabled = !ro;
			c.Bounds = bounds;
			c.Visible = cellIsVisible;
			if (cellIsVisible) {
				c.BringToFront();
				c.Focus();
			}
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum) {
			object value = _editRow < 0 ? _editValue : BoundProperty.GetValue(HostedControl);
			if (!Equals(value, _editValue)) {
				try {
					SetColumnValueAtRow(dataSource, rowNum, FromHosted(value));
				}
				catch (Exception) {
					return false;
				}
				_editValue = value;
				Invalidate();
			}
			HideHostedControl();
			return true;
		}

		protected override void Abort(int rowNum) {
			HideHostedControl();
			Invalidate();
		}

		protected override void ConcedeFocus() {
			HideHostedControl();
		}

		private void HideHostedControl() {
			_editRow = -1;
			if (_hostedControl == null || !_hostedControl.Visible)
				return;
			bool hadFocus = _hostedControl.ContainsFocus;
			_hostedControl.Visible = false;
			if (hadFocus && Grid != null)
				Grid.Focus();
		}

		/// <summary>
		/// Keeps the hosted control on the cell being edited after the grid scrolls or resizes, and
		/// hides it when that row is gone.
		/// </summary>
		protected void updateHostedControl() {
			DataGrid grid = Grid;
			if (_editRow < 0 || _hostedControl == null || !_hostedControl.Visible || grid == null || DataGridTableStyle == null)
				return;
			int col = DataGridTableStyle.GridColumnStyles.IndexOf(this);
			if (col < 0 || _editRow >= _source.Count) {
				HideHostedControl();
				return;
			}
			Rectangle cell = grid.GetCellBounds(_editRow, col);
			if (_hostedControl.Bounds != cell)
				_hostedControl.Bounds = cell;
		}

		/// <summary>
		/// Fills the cell, using AlternatingBackColor on odd rows that are not selected, and draws its
		/// right and bottom grid lines.
		/// </summary>
		protected void DrawBackground(Graphics g, Rectangle bounds, int rowNum, Brush backBrush) {
			DataGrid grid = Grid;
			if (rowNum % 2 == 1 && !_alternatingBackColor.IsEmpty && !(grid != null && grid.IsSelected(rowNum))) {
				using (SolidBrush b = new SolidBrush(_alternatingBackColor))
					g.FillRectangle(b, bounds);
			}
			else
				g.FillRectangle(backBrush, bounds);
			if (DataGridTableStyle != null && DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid) {
				using (Pen p = new Pen(DataGridTableStyle.GridLineColor)) {
					g.DrawLine(p, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
					g.DrawLine(p, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
				}
			}
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum) {
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight) {
			using (SolidBrush back = new SolidBrush(DataGridTableStyle.BackColor))
			using (SolidBrush fore = new SolidBrush(DataGridTableStyle.ForeColor))
				Paint(g, bounds, source, rowNum, back, fore, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			DrawBackground(g, bounds, rowNum, backBrush);
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap)) {
				if (alignToRight)
					sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
				sf.Alignment = Alignment == HorizontalAlignment.Center ? StringAlignment.Center : Alignment == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(GetText(GetColumnValueAtRow(source, rowNum)), Grid.Font, foreBrush, bounds, sf);
			}
			updateHostedControl();
		}

		protected override int GetMinimumHeight() {
			return FontHeight + 3;
		}

		protected override int GetPreferredHeight(Graphics g, object value) {
			return GetPreferredSize(g, value).Height;
		}

		protected override Size GetPreferredSize(Graphics g, object value) {
			Size s = Size.Ceiling(g.MeasureString(GetText(value), Grid.Font));
			return new Size(s.Width + 4, Math.Max(s.Height, GetMinimumHeight()));
		}
	}
}
