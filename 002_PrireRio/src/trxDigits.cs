/*
 * Shows a number on a row of trxOneDigit controls docked left inside a user control. Setting Value
 * formats the number with DigitsNumber − DecimalNumber integer places and DecimalNumber decimals.
 * It then strips the separator, writes one character to each digit and lights the dot on the digit
 * just before the separator. DigitsNumber rebuilds the digit controls, and the colour setters push
 * their colour into every existing digit. DecimalNumber is only applied by the next Value change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace PrireRio
{
	public class trxDigits : UserControl
	{
		private IContainer components;
		private  Color FBackColor = Color.Black;
		/// <summary>
		/// Ordered left to right: index 0 is the leftmost digit, the one that receives the first
		/// character of the formatted value.
		/// </summary>
		private System.Collections.Generic.List<trxOneDigit> digits = new List<trxOneDigit>();
		private int FDigitsNumber = 2;
		private int FDecimalNumber = 1;
		private  Color FDigitOnColor = Color.Red;
		private  Color FDigitsOffColor = Color.Empty;
		private double FValue;
		
		//-------------------------------------------------------------------------
		//----------------------------CLASS CONSTRUCTORS---------------------------
		//-------------------------------------------------------------------------
		public trxDigits()
		{
			InitializeComponent();
			CreateDigits(this.FDigitsNumber);
		}

		//-------------------------------------------------------------------------
		//----------------------------CLASS METHODS--------------------------------
		//-------------------------------------------------------------------------

		protected override void OnPaint (PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			gr.Clear (this.BackColor);
			base.OnPaint (e);
		}

		/// <summary>
		/// Disposes and drops any existing digits before creating dnumber new ones, so the list
		/// always holds exactly dnumber controls.
		/// </summary>
		private void CreateDigits(int dnumber)
		{
			for (int index = 0; (index <= (this.digits.Count -1)); index++) {
				(this.digits[index] as Component).Dispose();
				this.digits[index] = null;
			}
			this.digits.Clear();
			for (int index = 0; (index <= (dnumber - 1)); index++) {
				trxOneDigit tmpdigit = new trxOneDigit();
				tmpdigit.Parent = this;
				// Each new digit is brought to the front, so it docks right of the earlier ones and
				// the first one created ends up leftmost.
				tmpdigit.BringToFront();
				tmpdigit.Dock = DockStyle.Left;
				tmpdigit.BackColor = this.BackColor;
				tmpdigit.OnColor = this.FDigitOnColor;
				tmpdigit.OffColor = this.FDigitsOffColor;
				this.digits.Add(tmpdigit);
			}
			
		}

		
		//-------------------------------------------------------------------------
		//----------------------------CLASS PROPERTIES-----------------------------
		//-------------------------------------------------------------------------
		public double Value
		{
			get { return this.FValue; }
			set {
				// An equal value returns at once, even after DigitsNumber or DecimalNumber
				// changed.
				if (this.FValue == value) {return;}
				string format = "{0:";
				// For example, with 2 digits and 1 decimal the pattern becomes "{0:0.0}", so 3.7
				// formats as "3.7" and is stripped to "37".
				for (int index = 0; (index <= (this.FDigitsNumber - this.FDecimalNumber - 1)); index++) {
					format += "0";
				}
				format += ".";
				for (int index = 0; (index <= (this.FDecimalNumber - 1)); index++) {
					format += "0";
				}
				format += "}";
				string mvalue = string.Format(format, value);
				// A value needing more characters than there are digits, a minus sign included, is
				// refused before it is stored, so the old value and display stay.
				if (mvalue.Replace(",", "").Replace(".", "").Length > this.digits.Count) {throw new ArgumentOutOfRangeException("value");}
				this.FValue = value;
				// Checks for a comma first for cultures that use it as decimal separator. In
				// either case dotpos is the separator's index in the unstripped string.
				int dotpos = mvalue.IndexOf(",");
				if (dotpos != -1) {
					this.digits[dotpos - 1].ShowDot = true;
				} else {
					dotpos = mvalue.IndexOf(".");
				}
				mvalue = mvalue.Replace(",", "");
				mvalue = mvalue.Replace(".", "");
				// A character that doesn't parse as a number, such as a minus sign, or a position
				// past the end of the string leaves that digit Blank. With 3 digits, -1.5 gives
				// "-15", so the digits show blank, 1, 5.
				for (int index = 0; (index <= (this.digits.Count - 1)); index++) {
					try {
						this.digits[index].Value = (trxOneDigit.Numbers)Enum.ToObject(typeof(trxOneDigit.Numbers), int.Parse(mvalue[index].ToString()));
						this.digits[index].ShowDot=false;
					} catch (Exception) {
						this.digits[index].Value = trxOneDigit.Numbers.Blank;
					}
				}
				mvalue=null;
				// Set after the loop because the loop clears ShowDot on every digit it parses. For
				// "3.7", dotpos 1 lights the dot on digit 0.
				if (dotpos != -1) {
					this.digits[dotpos - 1].ShowDot = true;
				}
				GC.Collect();
			}
		}

		public int DigitsNumber
		{ 
			get { return this.FDigitsNumber; }
			set {
				if (this.FDigitsNumber==value) {return;}					
				this.FDigitsNumber=value;
				// The new digits start empty, and FValue is not shown again until a different
				// Value is set.
				this.CreateDigits(this.FDigitsNumber);
				this.Invalidate();
				this.OnResize(null);
			}
		}

		/// <summary>
		/// Hides the inherited BackColor. OnPaint and CreateDigits read this one, so the control
		/// clears and colours new digits with FBackColor.
		/// </summary>
		public Color BackColor
		{
			get { return this.FBackColor; }
			set {
				if (this.FBackColor==value) {return;}					
				this.FBackColor=value;
				for (int index = 0; (index <= (this.digits.Count - 1)); index++) {
					this.digits[index].BackColor = this.FBackColor;

				}
			}
		}

		/// <summary>
		/// Only stored here. The layout is rebuilt from it at the next Value change.
		/// </summary>
		public int DecimalNumber
		{
			get { return this.FDecimalNumber; }
			set {
				if (this.FDecimalNumber==value) {return;}					
				this.FDecimalNumber=value;
			}
		}

		public Color DigitOnColor
		{
			get { return this.FDigitOnColor; }
			set {
				if (this.FDigitOnColor==value) {return;}					
				this.FDigitOnColor=value;
				for (int index = 0; (index <= (this.digits.Count - 1)); index++) {
					this.digits[index].OnColor = this.FDigitOnColor;
					
				}
			}
		}

		public Color DigitsOffColor
		{
			get { return this.FDigitsOffColor; }
			set {
				if (this.FDigitsOffColor==value) {return;}					
				this.FDigitsOffColor=value;
				for (int index = 0; (index <= (this.digits.Count - 1)); index++) {
					this.digits[index].OffColor = this.FDigitsOffColor;
					
				}
			}
		}
		
	
		//-------------------------------------------------------------------------
		//----------------------------NON-STATIC METHODS---------------------------
		//-------------------------------------------------------------------------
		
		// Dispose called
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Component objects are defined here
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "trxDigits";
			this.ResumeLayout(false);

		}		
	}
}
