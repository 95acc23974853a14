using System.Windows.Forms;
using System.ComponentModel;
using alraNor;
using zenlalixMultiSelectTreeView;

namespace valsaNo
{
	public class RuwaWandTreeView : MultiSelectTreeView
	{
		private Projekt projekt;		
		private TreeNode projectNode;		
		private IContainer components;
		

		public RuwaWandTreeView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the tree with only the project as root; projekt must be set beforehand, because
		/// its Bezeichnung is read.
		/// </summary>
		private void InitTreeView()
		{
			this.Nodes.Clear();
			projectNode = new TreeNode();			
			projectNode.Text = projekt.Bezeichnung;			
			// The root node carries the Projekt itself, so it can be read back from the node.
			projectNode.Tag  = projekt;
			projectNode.ImageIndex = 0;
			this.Nodes.Add(projectNode);

			// Selects the root and focuses the control, so the project is the current item after a
			// rebuild.
			this.SelectedNode = projectNode;
			this.Select();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion		
	}
}
