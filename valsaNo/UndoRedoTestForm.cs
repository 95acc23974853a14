using System.Windows.Forms;
using valsaNo.Commands;

namespace valsaNo
{
    /// <summary>
    /// Entwicklungshilfe: zeigt die Befehle auf dem Undo- und dem Redo-Stapel, oberster zuerst.
    /// </summary>
    public class UndoRedoTestForm : Form
    {
        private CommandManager commandManager;
        private ListBox undoListBox;
        private ListBox redoListBox;
        private Label undoLabel;
        private Label redoLabel;

        public UndoRedoTestForm(CommandManager commandManager)
        {
            this.commandManager = commandManager;
            // InitializeComponent must run first, because FuelleListen uses list boxes that only
            // exist afterwards.
            InitializeComponent();
            FuelleListen();
        }

        private void FuelleListen()
        {
            // Clearing first matters because this runs again on every activation; otherwise
            // command names would pile up as duplicates.
            undoListBox.Items.Clear();
            foreach (Command cmd in commandManager.UndoStack)
                undoListBox.Items.Add(cmd.GetType().Name);
            redoListBox.Items.Clear();
            foreach (Command cmd in commandManager.RedoStack)
                redoListBox.Items.Add(cmd.GetType().Name);
        }

        /// <summary>
        /// Refreshing on activation picks up commands done or undone elsewhere.
        /// </summary>
        private void UndoRedoTestForm_Activated(object sender, System.EventArgs e)
        {
            FuelleListen();
        }

        private void InitializeComponent()
        {
            this.undoLabel = new Label();
            this.redoLabel = new Label();
            this.undoListBox = new ListBox();
            this.redoListBox = new ListBox();
            this.SuspendLayout();
            this.undoLabel.AutoSize = true;
            this.undoLabel.Location = new System.Drawing.Point(12, 9);
            this.undoLabel.Text = "Undo-Stack";
            this.redoLabel.AutoSize = true;
            this.redoLabel.Location = new System.Drawing.Point(218, 9);
            this.redoLabel.Text = "Redo-Stack";
            this.undoListBox.Location = new System.Drawing.Point(12, 28);
            this.undoListBox.Size = new System.Drawing.Size(200, 225);
            this.redoListBox.Location = new System.Drawing.Point(218, 28);
            this.redoListBox.Size = new System.Drawing.Size(200, 225);
            this.Controls.Add(this.undoLabel);
            this.Controls.Add(this.redoLabel);
            this.Controls.Add(this.undoListBox);
            this.Controls.Add(this.redoListBox);
            this.ClientSize = new System.Drawing.Size(430, 265);
            this.Text = "Undo / Redo";
            this.Activated += new System.EventHandler(this.UndoRedoTestForm_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
