using System;
using System.Collections;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// The editor's controls of one column (modified indicators, tags, indicators, field texts,
	/// constant labels or edits), one per line, in line order.
	/// </summary>
	public class EditorControlArray
	{
		protected ArrayList m_alControls = new ArrayList();
		protected bool m_bActiveArray = false;

		/// <summary>
		/// The control of line nIndex.
		/// </summary>
		public object this[int nIndex]
		{
			get{return m_alControls[nIndex];}
		}

		public int Count
		{
			get{return m_alControls.Count;}
		}

		/// <summary>
		/// True while the focus is in one of this array's controls.
		/// </summary>
		public bool ActiveArray
		{
			get{return m_bActiveArray;}
			set{m_bActiveArray = value;}
		}

		/// <summary>
		/// Adds the control of the next line.
		/// </summary>
		public void Add(object ctl)
		{
			m_alControls.Add(ctl);
		}

		/// <summary>
		/// Puts the control of a new line at nIndex; the lines from there on move down one.
		/// </summary>
		public void Insert(int nIndex, object ctl)
		{
			m_alControls.Insert(nIndex, ctl);
		}

		/// <summary>
		/// Exchanges the controls of two lines.
		/// </summary>
		public void Swap(int nIndex1, int nIndex2)
		{
			object ctl = m_alControls[nIndex1];
			m_alControls[nIndex1] = m_alControls[nIndex2];
			m_alControls[nIndex2] = ctl;
		}

		/// <summary>
		/// Takes the control of line nIndex off the form, disposes it and closes the gap.
		/// </summary>
		public void Remove(int nIndex)
		{
			Control ctl = (Control)m_alControls[nIndex];
			m_alControls.RemoveAt(nIndex);
			if(ctl != null)
			{
				if(ctl.Parent != null)
					ctl.Parent.Controls.Remove(ctl);
				ctl.Dispose();
			}
		}

		/// <summary>
		/// Removes every control, as Remove does for one.
		/// </summary>
		public void ClearAll()
		{
			while(m_alControls.Count > 0)
				Remove(m_alControls.Count-1);
		}
	}
}
