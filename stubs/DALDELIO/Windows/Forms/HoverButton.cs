// Stand-in for DALDELIO.Windows.Forms.HoverButton of the DALDELIO library: only the members SameFilesW calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALDELIO.Windows.Forms
{
	/// <summary>
	/// A flat button with an icon, that changes its colors while the mouse is over it.
	/// </summary>
	public class HoverButton : Button
	{
		/// <summary>
		/// Icon drawn beside the text.
		/// </summary>
		private Icon m_icon;

		/// <summary>
		/// Back, border and fore colors when the mouse is not over the button.
		/// </summary>
		private Color m_normalBackColor = SystemColors.Control, m_normalBorderColor = SystemColors.ControlDark, m_normalForeColor = SystemColors.ControlText;

		/// <summary>
		/// Back, border and fore colors while the mouse is over the button.
		/// </summary>
		private Color m_hoverBackColor = SystemColors.Highlight, m_hoverBorderColor = SystemColors.Highlight, m_hoverForeColor = SystemColors.HighlightText;

		/// <summary>
		/// Constructor.
		/// </summary>
		public HoverButton()
		{
			this.FlatStyle = FlatStyle.Flat;
			SetColors(false);
		}

		/// <summary>
		/// Icon drawn beside the text.
		/// </summary>
		public Icon Icon
		{
			get { return m_icon; }
			set { m_icon = value; Invalidate(); }
		}

		/// <summary>
		/// Back color when the mouse is not over the button.
		/// </summary>
		public Color NormalBackColor
		{
			get { return m_normalBackColor; }
			set { m_normalBackColor = value; SetColors(false); }
		}

		/// <summary>
		/// Border color when the mouse is not over the button.
		/// </summary>
		public Color NormalBorderColor
		{
			get { return m_normalBorderColor; }
			set { m_normalBorderColor = value; SetColors(false); }
		}

		/// <summary>
		/// Fore color when the mouse is not over the button.
		/// </summary>
		public Color NormalForeColor
		{
			get { return m_normalForeColor; }
			set { m_normalForeColor = value; SetColors(false); }
		}

		/// <summary>
		/// Back color while the mouse is over the button.
		/// </summary>
		public Color HoverBackColor
		{
			get { return m_hoverBackColor; }
			set { m_hoverBackColor = value; }
		}

		/// <summary>
		/// Border color while the mouse is over the button.
		/// </summary>
		public Color HoverBorderColor
		{
			get { return m_hoverBorderColor; }
			set { m_hoverBorderColor = value; }
		}

		/// <summary>
		/// Fore color while the mouse is over the button.
		/// </summary>
		public Color HoverForeColor
		{
			get { return m_hoverForeColor; }
			set { m_hoverForeColor = value; }
		}

		/// <summary>
		/// Apply the normal or the hover colors.
		/// </summary>
		/// <param name="hover">True for the hover colors.</param>
		private void SetColors(bool hover)
		{
			this.BackColor = hover ? m_hoverBackColor : m_normalBackColor;
			this.FlatAppearance.BorderColor = hover ? m_hoverBorderColor : m_normalBorderColor;
			this.ForeColor = hover ? m_hoverForeColor : m_normalForeColor;
		}

		/// <summary>
		/// Apply the hover colors.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			SetColors(true);
			base.OnMouseEnter(e);
		}

		/// <summary>
		/// Apply the normal colors.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			SetColors(false);
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Draw the button, and its icon at its left.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_icon != null)
				e.Graphics.DrawIcon(m_icon, new Rectangle(8, (this.Height - 16) / 2, 16, 16));
		}
	}
}
