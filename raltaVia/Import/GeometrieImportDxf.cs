/*
 * Takes imported line segments and records each one twice: as a geometry entry with start and end
 * points, and as a drawing line with pen number and line type. Callers build an instance and then
 * call AddLine once per segment.
 */
using norreRio;
using norviTec;

namespace raltaVia.Import
{
    class GeometrieImportDxf
    {
        private clsGeometrieElement importGeoElement;
        private clsElemente importGeoDrawingElements;


        public GeometrieImportDxf()
        {
            this.importGeoElement = new clsGeometrieElement();
            this.importGeoDrawingElements = new clsElemente();
        }

        /// <summary>
        /// Adds go into whatever objects geo.Geometrie and geo.ZeichnungsElemente return, instead
        /// of into new empty collections.
        /// </summary>
        public GeometrieImportDxf(clsGeometrie geo)
        {
            this.importGeoElement = geo.Geometrie;
            this.importGeoDrawingElements = geo.ZeichnungsElemente;
        }

        public void AddLine(double x0, double y0, double x1, double y1, int stiftNr, int lineType)
        {
            GeometrieObvozo dummy = new GeometrieObvozo();
            dummy.xAnfang = x0;
            dummy.yAnfang = y0;
            dummy.xEnde = x1;
            dummy.yEnde = y1;
            // Ausbuchtung is set to 0 for every entry added here, whatever the input.
            dummy.Ausbuchtung = 0;
            this.importGeoElement.AddGeometrieElement(dummy);
            clsEleLinie linie = this.importGeoDrawingElements.AddLinie();
            linie.x0 = x0;
            linie.y0 = y0;
            linie.x1 = x1;
            linie.y1 = y1;
            linie.Stift = stiftNr;
            linie.LinienTyp = lineType;
        }
    }
}
