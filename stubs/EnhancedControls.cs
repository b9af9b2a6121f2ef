// Replacement for the Telnorel.EnhancedControls library that the generated program links (not in
// this repository): its forms, controls, menus, timer and table, written from the calls in src/
// over plain Windows Forms. Every control keeps its htControls name; AddEvents hooks its events to
// the subs named <name>_<event> in b4p.htSubs, called with string arguments.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Telnorel.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	// Runs the sub of an event: <name>_<event> in htSubs, or the sub AddRunTimeEvent named for it.
	internal class Events
	{
		b4p program;
		Hashtable renamed = new Hashtable();
		public Events(b4p program) { this.program = program; }
		public void Add(string sub, string subName) { renamed[sub] = subName; }
		public string Raise(string sub, params string[] args)
		{
			Delegate run = (Delegate)program.htSubs[(string)renamed[sub] ?? sub];
			return run == null ? null : (string)run.DynamicInvoke(args);
		}
	}

	// A handheld screen of 240 x 270: a background layer and, once ForeLayer is set, a layer over
	// it in which b4p.transColor is transparent.
	public class CEnhancedForm : Form, IEnhancedControl
	{
		b4p program;
		Events events;
		bool hooked;
		Bitmap back = new Bitmap(240, 270), fore;
		public string name;
		public bool cancelClose;
		public Graphics graphics, foreGraphics;
		public CEnhancedForm(b4p program)
		{
			this.program = program;
			events = new Events(program);
			graphics = Graphics.FromImage(back);
			ClientSize = back.Size;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			DoubleBuffered = true;
		}
		public bool ForeLayer
		{
			get { return fore != null; }
			set
			{
				if (!value || fore != null) return;
				fore = new Bitmap(240, 270);
				foreGraphics = Graphics.FromImage(fore);
				foreGraphics.Clear(program.transColor);
			}
		}
		// Setting the colour erases the background layer to it.
		public override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				base.BackColor = value;
				graphics.Clear(value);
				Invalidate(true);
			}
		}
		public void drawImage(Graphics g, Image image, int x, int y)
		{
			g.DrawImage(image, x, y, image.Width, image.Height);
			Invalidate(true);
		}
		public void drawImage(Graphics g, Image image, int left, int top, int right, int bottom)
		{
			g.DrawImage(image, Rectangle.FromLTRB(left, top, right, bottom));
			Invalidate(true);
		}
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill)
		{
			Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
			if (fill) g.FillRectangle(new SolidBrush(color), r.X, r.Y, r.Width + 1, r.Height + 1);
			else if (box) g.DrawRectangle(new Pen(color), r);
			else g.DrawLine(new Pen(color), x1, y1, x2, y2);
			Invalidate(true);
		}
		// Paints both layers with the form's top left corner at (x, y).
		public void PaintLayers(Graphics g, int x, int y)
		{
			g.DrawImage(back, x, y, 240, 270);
			if (fore == null) return;
			ImageAttributes key = new ImageAttributes();
			key.SetColorKey(program.transColor, program.transColor);
			g.DrawImage(fore, new Rectangle(x, y, 240, 270), 0, 0, 240, 270, GraphicsUnit.Pixel, key);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			PaintLayers(e.Graphics, 0, 0);
		}
		// Once the program is ending no form is shown.
		public void show()
		{
			if (program.quitFlag) return;
			if (program.shownForm == null) program.shownForm = program.mainForm = this;
			ClientSize = back.Size;
			Show();
			BringToFront();
			Activate();
		}
		public void close() { Close(); }
		// The close sub may cancel; other forms than the main one only hide, to be shown again.
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (program.quitFlag) return;
			if (hooked) events.Raise(name + "_close");
			e.Cancel = cancelClose || this != program.mainForm;
			if (e.Cancel && !cancelClose) Hide();
			cancelClose = false;
		}
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == program.mainForm) program.CloseProgram();
		}
		public void AddEvents()
		{
			hooked = true;
			MouseDown += delegate(object s, MouseEventArgs e) { events.Raise(name + "_mousedown", e.X.ToString(), e.Y.ToString()); };
		}
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedImageButton : Control, IEnhancedControl
	{
		Events events;
		Image bitmap;
		public string name, imageMode;
		public bool Transparent;
		public CEnhancedImageButton(b4p program)
		{
			events = new Events(program);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
		public Image MyBitmap
		{
			get { return bitmap; }
			set { bitmap = value; Invalidate(); }
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (!Transparent) e.Graphics.Clear(BackColor);
			else if (Parent is CEnhancedForm) ((CEnhancedForm)Parent).PaintLayers(e.Graphics, -Left, -Top);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			if (bitmap != null && imageMode == "cStretchImage") e.Graphics.DrawImage(bitmap, ClientRectangle);
			else if (bitmap != null && imageMode == "cCenterImage") e.Graphics.DrawImage(bitmap, (Width - bitmap.Width) / 2, (Height - bitmap.Height) / 2, bitmap.Width, bitmap.Height);
			else if (bitmap != null) e.Graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
		}
		public void AddEvents() { Click += delegate { events.Raise(name + "_click"); }; }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedButton(b4p program) { events = new Events(program); }
		// Mono leaves out a text taller than the button's inner area: it is drawn here instead.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
		public void AddEvents() { Click += delegate { events.Raise(name + "_click"); }; }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedLabel : Label, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedLabel(b4p program) { events = new Events(program); }
		public void AddEvents() { }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedCheckBox : CheckBox, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedCheckBox(b4p program) { events = new Events(program); }
		public void AddEvents() { Click += delegate { events.Raise(name + "_click"); }; }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedPanel : Panel, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedPanel(b4p program) { events = new Events(program); }
		public void AddEvents() { }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		Events events;
		public string name;
		// Set by the keypress sub to drop the key.
		public bool handled;
		public CEnhancedTextBox(b4p program) { events = new Events(program); }
		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
		}
		public void AddEvents()
		{
			KeyPress += delegate(object s, KeyPressEventArgs e)
			{
				handled = false;
				events.Raise(name + "_keypress", e.KeyChar.ToString());
				e.Handled = handled;
			};
		}
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	// A drop-down list; selectionchanged gets the index and the text of the item selected.
	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedCombo(b4p program)
		{
			events = new Events(program);
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		public void AddEvents()
		{
			SelectedIndexChanged += delegate { if (SelectedIndex > -1) events.Raise(name + "_selectionchanged", SelectedIndex.ToString(), SelectedItem.ToString()); };
		}
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedListBox : ListBox, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedListBox(b4p program) { events = new Events(program); }
		public void AddEvents()
		{
			SelectedIndexChanged += delegate { if (SelectedIndex > -1) events.Raise(name + "_selectionchanged", SelectedIndex.ToString(), SelectedItem.ToString()); };
		}
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedImage : PictureBox, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedImage(b4p program) { events = new Events(program); }
		public Image MyBitmap
		{
			get { return Image; }
			set { Image = value; }
		}
		public string MyImageMode
		{
			set { SizeMode = value == "cStretchImage" ? PictureBoxSizeMode.StretchImage : value == "cCenterImage" ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal; }
		}
		public void AddEvents() { Click += delegate { events.Raise(name + "_click"); }; }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedTimer : Timer, IEnhancedControl
	{
		Events events;
		public string name;
		public CEnhancedTimer(b4p program) { events = new Events(program); }
		public void AddEvents() { Tick += delegate { events.Raise(name + "_tick"); }; }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		b4p program;
		Events events;
		public string name;
		public CEnhancedMenu(b4p program)
		{
			this.program = program;
			events = new Events(program);
		}
		// Puts the item in the menu bar of the form, or under the menu item, of that name.
		public void AddToObject(string parent)
		{
			Form form = program.htControls[parent] as Form;
			if (form == null) ((MenuItem)program.htControls[parent]).MenuItems.Add(this);
			else (form.Menu ?? (form.Menu = new MainMenu())).MenuItems.Add(this);
		}
		public void AddEvents() { Click += delegate { events.Raise(name + "_click"); }; }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	// A grid over dataTable, loaded from and saved to a CSV file in the program's folder.
	public class CEnhancedTable : DataGrid, IEnhancedControl
	{
		b4p program;
		Events events;
		public string name;
		public DataTable dataTable;
		public Color propColor;
		public CEnhancedTable(b4p program, string name)
		{
			this.program = program;
			this.name = name;
			events = new Events(program);
			dataTable = new DataTable(name);
		}
		public void LoadCSV(string file, char separator, bool headers, bool createColumns)
		{
			string[] lines = File.ReadAllLines(Path.Combine(program.b4pdir, file));
			int first = headers ? 1 : 0;
			if (createColumns)
			{
				dataTable = new DataTable(name);
				DataSource = dataTable;
				TableStyles.Clear();
				DataGridTableStyle style = new DataGridTableStyle();
				style.MappingName = dataTable.TableName;
				string[] names = SplitCSV(lines.Length > 0 ? lines[0] : "", separator);
				for (int i = 0; i < names.Length; i++)
				{
					DataColumn column = dataTable.Columns.Add(headers ? names[i] : "Column" + (i + 1));
					DataGridTextBoxColumn columnStyle = new DataGridTextBoxColumn();
					columnStyle.MappingName = column.ColumnName;
					style.GridColumnStyles.Add(columnStyle);
				}
				TableStyles.Add(style);
			}
			for (int i = first; i < lines.Length; i++)
			{
				if (lines[i] != "") dataTable.Rows.Add(SplitCSV(lines[i], separator));
			}
			dataTable.AcceptChanges();
		}
		// Splits one line; a field in double quotes may hold the separator and "" for a quote.
		static string[] SplitCSV(string line, char separator)
		{
			ArrayList fields = new ArrayList();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') field.Append(line[++i]);
				else if (c == '"') quoted = !quoted;
				else if (c == separator && !quoted)
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else field.Append(c);
			}
			fields.Add(field.ToString());
			return (string[])fields.ToArray(typeof(string));
		}
		public void SaveCSV(string file, char separator, bool headers)
		{
			StringBuilder text = new StringBuilder();
			ArrayList rows = new ArrayList();
			object[] names = new object[dataTable.Columns.Count];
			for (int i = 0; i < names.Length; i++) names[i] = dataTable.Columns[i].ColumnName;
			if (headers) rows.Add(names);
			foreach (DataRow row in dataTable.Rows) rows.Add(row.ItemArray);
			foreach (object[] row in rows)
			{
				for (int i = 0; i < row.Length; i++)
				{
					string value = Convert.ToString(row[i]);
					if (value.IndexOf(separator) > -1 || value.IndexOf('"') > -1) value = "\"" + value.Replace("\"", "\"\"") + "\"";
					text.Append(i > 0 ? separator.ToString() + value : value);
				}
				text.Append("\r\n");
			}
			File.WriteAllText(Path.Combine(program.b4pdir, file), text.ToString());
		}
		// The cell of that column in that row, of the sorted view when sorted is true.
		public object GetCell(string column, int row, bool sorted)
		{
			return sorted ? dataTable.DefaultView[row][column] : dataTable.Rows[row][column];
		}
		public void AddRow(params string[] values)
		{
			dataTable.Rows.Add(values);
		}
		public void AddEvents() { }
		public void AddRunTimeEvent(string eventName, string subName) { events.Add(name + "_" + eventName, subName); }
	}

	// The program's shared object: names of the objects that are not enhanced controls, and the
	// handler of their events.
	public class CEnhancedObject
	{
		b4p program;
		Events events;
		public Hashtable htShemotAzamim = new Hashtable();
		public CEnhancedObject(b4p program)
		{
			this.program = program;
			events = new Events(program);
		}
		public object GetControlStringOrRef(string module, string name)
		{
			return program.htControls["__" + module + "_" + name.ToLower()];
		}
		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			events.Add(name + "_" + eventName, subName);
		}
		public void MetapelEruim(object sender, EventArgs e)
		{
			events.Raise(htShemotAzamim[sender] + "_click");
		}
	}
}
