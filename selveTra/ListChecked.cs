namespace selveTra
{
    /// <summary>
    /// The check state of each entry of a diameter list.
    /// </summary>
    public class ListChecked
    {
        private bool[] Checked;

        public ListChecked(int Anzahl)
        {
            Checked = new bool[Anzahl];
        }

        public bool GetChecked(int Index)
        {
            return Checked[Index];
        }

        public void SetChecked(int Index, bool Wert)
        {
            Checked[Index] = Wert;
        }
    }
}
