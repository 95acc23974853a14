/*
 * Loads one geometry object by index from the given clsObvozoTec and turns its entries into
 * drawable arcs, texts and lines at construction.
 */
using norreRio;
using norviTec;
using calveLio;

namespace raltaVia
{
    public class clsGeometrie
    {
        private int id;
        private clsElemente geoDrawElements = new clsElemente();
        private clsGeometrieElement geoObject = new clsGeometrieElement();

        /// <summary>
        /// geoObject is filled through GetGeometrie before drawing, so ErzeugeZeichnung has to run
        /// after that call.
        /// </summary>
        public clsGeometrie(int index, clsObvozoTec ruwa)
        {
            id = index;
            ruwa.GetGeometrie(index, geoObject);

            geoDrawElements = ErzeugeZeichnung();
        }

        public clsElemente ZeichnungsElemente
        {
            get { return (geoDrawElements); }
            set { geoDrawElements = value; }
        }

        public clsGeometrieElement Geometrie
        {
            get { return (geoObject); }
        }

        /// <summary>
        /// Each entry yields exactly one element. A non-zero bulge a gives an arc, otherwise a
        /// non-empty text gives a text, otherwise a line. An entry with both bulge and text is
        /// drawn only as an arc, and a null text is replaced by "" in the entry itself.
        /// </summary>
        public clsElemente ErzeugeZeichnung()
        {
            clsElemente strecke = new clsElemente();
            int anEle = geoObject.GetAnzahlElemente();
            for (int i = 0; i < anEle; i++)
			{
                GeometrieObvozo gr = geoObject.GetGeometrieElement(i);
                if (gr.Text == null)
                {
                    gr.Text = "";
                }
                if (!gr.a.Equals(0.0))
                {
                    int nx = 0;
                    clsEleBogen bogen = strecke.AddBogen();
                    clsVektor2D.Ausbuchtung2Bogen(gr.x0, gr.y0, gr.x1, gr.y1, gr.a, ref bogen.x0, ref bogen.y0, ref bogen.x1, ref bogen.y1, ref bogen.z1, ref nx);
                    bogen.Stift = Configuration.StiftGeo;
                    bogen.LinienTyp = Configuration.LineTypeDurchgehend;
                }
                else if (gr.Text.Length > 0)
                {
                    clsEleText txt = strecke.AddText();
                    txt.x0 = gr.x0;
                    txt.y0 = gr.y0;
                    txt.Text = gr.Text;
                    txt.Winkel = gr.Winkel;
                    txt.Texthoehe = gr.Hoehe;
                    txt.Ausrichtung = gr.Ausrichtung;
                    txt.Stift = Configuration.StiftGeo;
                }
                else
                {
                    clsEleLinie line = strecke.AddLinie();
                    line.x0 = gr.x0;
                    line.y0 = gr.y0;
                    line.x1 = gr.x1;
                    line.y1 = gr.y1;
                    line.Stift = Configuration.StiftGeo;
                    line.LinienTyp = Configuration.LineTypeDurchgehend;
                }
			}
            strecke.StartElement = 0;
            // This range is valid because each entry adds one element; an empty geometry gives -1.
            strecke.EndeElement = anEle-1;
            return (strecke);
        }

        /// <summary>
        /// Empties the current collection in place; it is not rebuilt here.
        /// </summary>
        public void ClearDrawElements()
        {
            geoDrawElements.ClearElemente();
        }
    }
}
