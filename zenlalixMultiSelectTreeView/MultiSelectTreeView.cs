using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace zenlalixMultiSelectTreeView
{
	/// <summary>
	/// TreeView, in dem mit gedrückter Strg-Taste mehrere Knoten ausgewählt werden können.
	/// Ein Klick ohne Strg wählt nur den geklickten Knoten; Strg-Klick auf einen gewählten
	/// Knoten nimmt ihn wieder aus der Auswahl.
	/// </summary>
	public class MultiSelectTreeView : TreeView
	{
		private List<TreeNode> selectedNodes = new List<TreeNode>();
		// Hat der laufende Klick die Auswahl schon über Before-/AfterSelect geändert?
		private bool auswahlGeaendert;

		public List<TreeNode> SelectedNodes
		{
			get { return selectedNodes; }
			set
			{
				foreach (TreeNode tn in selectedNodes)
					ZeigeAuswahl(tn, false);
				selectedNodes = value ?? new List<TreeNode>();
				foreach (TreeNode tn in selectedNodes)
					ZeigeAuswahl(tn, true);
			}
		}

		private static bool StrgGedrueckt
		{
			get { return (Control.ModifierKeys & Keys.Control) == Keys.Control; }
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			// Strg-Klick auf einen schon gewählten Knoten: abwählen statt wählen.
			if (StrgGedrueckt && e.Node != null && selectedNodes.Contains(e.Node))
			{
				selectedNodes.Remove(e.Node);
				ZeigeAuswahl(e.Node, false);
				auswahlGeaendert = true;
				e.Cancel = true;
			}
			base.OnBeforeSelect(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			auswahlGeaendert = true;
			// Die Liste steht, bevor die AfterSelect-Handler sie lesen.
			if (!StrgGedrueckt)
			{
				foreach (TreeNode tn in selectedNodes)
					ZeigeAuswahl(tn, false);
				selectedNodes.Clear();
			}
			if (e.Node != null && !selectedNodes.Contains(e.Node))
			{
				selectedNodes.Add(e.Node);
				ZeigeAuswahl(e.Node, true);
			}
			base.OnAfterSelect(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			auswahlGeaendert = false;
			base.OnMouseDown(e);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			// Strg-Klick auf den aktuellen Knoten löst kein Select aus: hier umschalten.
			if (StrgGedrueckt && e.Button == MouseButtons.Left && !auswahlGeaendert && e.Node == SelectedNode)
			{
				if (selectedNodes.Contains(e.Node))
					selectedNodes.Remove(e.Node);
				else
					selectedNodes.Add(e.Node);
				ZeigeAuswahl(e.Node, selectedNodes.Contains(e.Node));
			}
			base.OnNodeMouseClick(e);
		}

		/// <summary>
		/// Nur der Hintergrund wird gefärbt: den aktuellen Knoten zeichnet das TreeView selbst,
		/// und Mono übergeht bei ihm ohne Fokus den Hintergrund, nicht aber die Schriftfarbe.
		/// </summary>
		private static void ZeigeAuswahl(TreeNode tn, bool ausgewaehlt)
		{
			tn.BackColor = ausgewaehlt ? SystemColors.ControlLight : Color.Empty;
		}
	}
}
