// Stands in for DevExpress.XtraWizard: a wizard control that shows one page at a time with Back, Next, Cancel and Finish buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
	public enum WizardStyle { Wizard97, WizardAero }
	public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
	public class WizardCommandButtonClickEventArgs : EventArgs
	{
		public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
		public BaseWizardPage Page { get; }
		public bool Handled { get; set; }
	}

	public class BaseWizardPage : Panel { }
	public class WizardPage : BaseWizardPage { }
	public class WelcomeWizardPage : BaseWizardPage { }
	public class CompletionWizardPage : BaseWizardPage { }

	public class WizardAppearanceCollection { public AppearanceObject Page { get; } = new AppearanceObject(); }

	public class WizardPageCollection : Collection<BaseWizardPage>
	{
		internal event EventHandler Changed;
		public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
		protected override void InsertItem(int index, BaseWizardPage item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void RemoveItem(int index) { this[index].Visible = false; base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class WizardControl : Control, ISupportInitialize
	{
		int selected;
		readonly Label title = new Label { Dock = DockStyle.Top, Height = 36, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f), Padding = new Padding(8, 8, 0, 0) };
		readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
		readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, cancel = new Button { Text = "Cancel" };

		public WizardControl()
		{
			buttons.Controls.AddRange(new Control[] { cancel, next, back });
			Controls.Add(title);
			Controls.Add(buttons);
			// Back moves straight to the previous page without raising a PrevClick event, which
			// the DevExpress WizardControl raises and lets handlers mark as handled.
			back.Click += (s, e) => SelectedPageIndex--;
			next.Click += (s, e) => Next();
			cancel.Click += (s, e) => Close(false);
			Pages.Changed += (s, e) => ShowPage();
		}

		public WizardPageCollection Pages { get; } = new WizardPageCollection();
		public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
		/// <summary>
		/// Stored only; the stub draws the same plain layout for both styles, whereas DevExpress
		/// renders Wizard97 and WizardAero differently.
		/// </summary>
		public WizardStyle WizardStyle { get; set; }
		public bool UseCancelButton { get { return cancel.Visible; } set { cancel.Visible = value; } }
		/// <summary>
		/// Setting the index clamps it to the page range and shows the page without raising
		/// SelectedPageChanging or SelectedPageChanged, which DevExpress raises.
		/// </summary>
		public int SelectedPageIndex { get { return selected; } set { selected = Math.Max(0, Math.Min(value, Pages.Count - 1)); ShowPage(); } }
		public event CancelEventHandler CancelClick;
		public event CancelEventHandler FinishClick;
		public event WizardCommandButtonClickEventHandler NextClick;
		public void BeginInit() { }
		public void EndInit() { ShowPage(); }

		void ShowPage()
		{
			if (selected >= Pages.Count) selected = Math.Max(0, Pages.Count - 1);
			for (int i = 0; i < Pages.Count; i++)
			{
				var p = Pages[i];
				p.Dock = DockStyle.Fill;
				if (!Appearance.Page.BackColor.IsEmpty) p.BackColor = Appearance.Page.BackColor;
				p.Visible = i == selected;
				if (i == selected) { p.BringToFront(); title.Text = p.Text; }
			}
			back.Enabled = selected > 0;
			next.Text = selected == Pages.Count - 1 ? "Finish" : "Next >";
		}

		void Next()
		{
			if (Pages.Count == 0) return;
			if (selected == Pages.Count - 1) { Close(true); return; }
			var e = new WizardCommandButtonClickEventArgs(Pages[selected]);
			NextClick?.Invoke(this, e);
			if (!e.Handled) SelectedPageIndex++;
		}

		/// <summary>Finish or Cancel: the handler may cancel; otherwise the hosting form closes.</summary>
		void Close(bool finish)
		{
			var e = new CancelEventArgs();
			(finish ? FinishClick : CancelClick)?.Invoke(this, e);
			Form form = FindForm();
			if (e.Cancel || form == null) return;
			form.DialogResult = finish ? DialogResult.OK : DialogResult.Cancel;
			if (!form.Modal) form.Close();
		}
	}
}
