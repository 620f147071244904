/*
 * Shows the public, readable and writable, non-indexed properties of Options in a property grid,
 * except the ones named in m_asHidden. The constructor reads each value once into two tables and
 * records which properties it kept. The grid never touches Options: OptionsCopy and
 * OptionDescriptor read and write only m_htValues. ApplyChanges then writes back, by reflection,
 * each value that differs from m_htOriginal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace OptionsLib
{
	/// <summary>
	/// Tools > Options: every option in a property grid. The grid edits a copy of the values;
	/// OK stores the changed ones in the Options object (which writes the profile), Cancel
	/// leaves the options untouched.
	/// </summary>
	public class OptionsDlg : Form
	{
		/// <summary>
		/// Properties that are state, not user choices, and are not shown.
		/// </summary>
		private static readonly string[] m_asHidden = new string[]
		{
			"HostTimeoutChanged", "InterfaceLanguageSpecified", "AutoStamps"
		};

		private Options m_Options = null;
		/// <summary>
		/// Property name -> value as first read.
		/// </summary>
		private Hashtable m_htOriginal = new Hashtable();
		/// <summary>
		/// Property name -> value as edited in the grid.
		/// </summary>
		private Hashtable m_htValues = new Hashtable();
		/// <summary>
		/// The kept properties in reflection order; OptionsCopy and ApplyChanges both walk this
		/// list, so the grid shows exactly what can be written back.
		/// </summary>
		private ArrayList m_alProperties = new ArrayList();
		private PropertyGrid m_Grid = null;
		private Button m_OKButton = null;
		private Button m_CancelButton = null;

		public OptionsDlg(Options options)
		{
			m_Options = options;
			foreach (PropertyInfo pi in typeof(Options).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Both getter and setter are needed, since values are read here and set later in
				// ApplyChanges; indexers are skipped because they are read and set with no index
				// arguments.
				if (!pi.CanRead || !pi.CanWrite || pi.GetIndexParameters().Length != 0
					|| Array.IndexOf(m_asHidden, pi.Name) >= 0)
				{
					continue;
				}
				object value = pi.GetValue(options, null);
				m_htOriginal[pi.Name] = value;
				m_htValues[pi.Name] = value;
				m_alProperties.Add(pi);
			}
			InitializeComponent();
			// Must follow InitializeComponent, which creates m_Grid; before it the field is null.
			m_Grid.SelectedObject = new OptionsCopy(this);
		}

		private void InitializeComponent()
		{
			m_Grid = new PropertyGrid();
			m_OKButton = new Button();
			m_CancelButton = new Button();
			SuspendLayout();

			m_Grid.Name = "OptionsGrid";
			m_Grid.Location = new Point(8, 8);
			m_Grid.Size = new Size(464, 400);
			m_Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_Grid.PropertySort = PropertySort.Alphabetical;
			m_Grid.ToolbarVisible = false;

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(316, 416);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.Click += new EventHandler(OKButton_Click);

			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(397, 416);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_CancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			ClientSize = new Size(480, 448);
			Controls.Add(m_Grid);
			Controls.Add(m_OKButton);
			Controls.Add(m_CancelButton);
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "OptionsDlg";
			Text = "Options";
			ResumeLayout(false);
		}

		/// <summary>
		/// Stores the changed values in the options; true if any changed.
		/// </summary>
		public bool ApplyChanges()
		{
			bool bChanged = false;
			bool bTimeoutChanged = false;
			foreach (PropertyInfo pi in m_alProperties)
			{
				object value = m_htValues[pi.Name];
				// Object.Equals handles null on either side and compares boxed values by value, so
				// an int edited from 5 back to 5 counts as unchanged.
				if (Object.Equals(value, m_htOriginal[pi.Name]))
				{
					continue;
				}
				pi.SetValue(m_Options, value, null);
				// Moving the baseline means a second call does not set the same value again and
				// returns false if nothing else changed.
				m_htOriginal[pi.Name] = value;
				bChanged = true;
				if (pi.Name == "TimeoutMinutes")
				{
					bTimeoutChanged = true;
				}
			}
			// Set on every call, so a later call that leaves TimeoutMinutes alone sets it back to
			// false.
			m_Options.HostTimeoutChanged = bTimeoutChanged;
			return bChanged;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// The result is not used; the dialog closes with OK even when nothing changed.
			ApplyChanges();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// What the grid shows: the options' properties, read from and written to the copy.
		/// </summary>
		private class OptionsCopy : ICustomTypeDescriptor
		{
			private OptionsDlg m_Dlg;

			public OptionsCopy(OptionsDlg dlg)
			{
				m_Dlg = dlg;
			}

			public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				ArrayList al = new ArrayList();
				foreach (PropertyInfo pi in m_Dlg.m_alProperties)
				{
					al.Add(new OptionDescriptor(m_Dlg, pi));
				}
				return new PropertyDescriptorCollection((PropertyDescriptor[])al.ToArray(typeof(PropertyDescriptor)));
			}

			public PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}

			public object GetPropertyOwner(PropertyDescriptor pd)
			{
				// The grid passes this copy as the component to every descriptor call;
				// OptionDescriptor ignores it and reads the dialog's table instead.
				return this;
			}

			public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
			public string GetClassName() { return typeof(Options).Name; }
			public string GetComponentName() { return null; }
			public TypeConverter GetConverter() { return new TypeConverter(); }
			public EventDescriptor GetDefaultEvent() { return null; }
			public PropertyDescriptor GetDefaultProperty() { return null; }
			public object GetEditor(Type editorBaseType) { return null; }
			public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
			public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
		}

		/// <summary>
		/// One option of the copy.
		/// </summary>
		private class OptionDescriptor : PropertyDescriptor
		{
			private OptionsDlg m_Dlg;
			private PropertyInfo m_pi;

			/// <summary>
			/// A property whose name ends in "Password" gets PasswordPropertyText, so the grid
			/// masks its value.
			/// </summary>
			public OptionDescriptor(OptionsDlg dlg, PropertyInfo pi)
				: base(pi.Name, pi.Name.EndsWith("Password")
					? new Attribute[] { PasswordPropertyTextAttribute.Yes } : null)
			{
				m_Dlg = dlg;
				m_pi = pi;
			}

			public override Type ComponentType { get { return typeof(OptionsCopy); } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return m_pi.PropertyType; } }
			/// <summary>
			/// With reset turned off and serialization always false, the grid offers no Reset and
			/// shows no value in bold as changed from its default.
			/// </summary>
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }

			public override object GetValue(object component)
			{
				return m_Dlg.m_htValues[m_pi.Name];
			}

			public override void SetValue(object component, object value)
			{
				// Only the edit table changes here; Options itself is updated only when
				// ApplyChanges runs.
				m_Dlg.m_htValues[m_pi.Name] = value;
				OnValueChanged(component, EventArgs.Empty);
			}
		}
	}
}
