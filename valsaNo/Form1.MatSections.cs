/*
 * Builds 2D section drawings of bent mesh mats (Matte) and adds them as lines and circles to
 * allDrawElements. Each method walks the mat legs from GetSchenkelLaengen..., starting at the
 * insertion point (x, y). Each following leg begins at the previous leg's end and is turned by the
 * sum of the BiegeWinkel of all bends passed so far, while projectStatus.CurrentMattenBiegung is
 * set to the bend being handled. The two full-section methods also draw the bars lying within
 * blickTiefeInM of the cut position as segments along the legs, and draw the crossing bars that
 * span the cut as circles. All four mirror their points through (x, y) when asked, then rotate
 * everything by rotationInEbene about (x, y) as the last step before adding elements.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using alraNor;
using norreRio;
using calveLio;

namespace valsaNo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws a full cross section: Laengsstab bars near the cut become segments along the
        /// folded profile, and Querstab bars that span the cut become circles. The profile starts
        /// along +x at (x, y) and follows LaengsBiegungen. l must hold at least one more entry than
        /// there are bends, because leg iBiegung is read for every bend.
        /// </summary>
        private void DrawMattenQuerSchnitt(Matte m, double x, double y, double schnittLageAnMatte, double rotationInEbene, bool xySpiegelung, bool yzSpiegelung)
        {
            // Accumulated bend angle: each bend adds its BiegeWinkel, so every leg is turned by
            // the sum of all bends before it.
            double rotation = 0.0;
            double[] l = m.GetSchenkelLaengenInQuerRichtung();
            // Sum of the lengths of the legs already passed; together with l[iBiegung] it gives
            // the range [startL, startL + l[iBiegung]] of the current leg along the mat.
            double startL = 0.0;
            List<DPoint> gitterA = new List<DPoint>();
            List<DPoint> biegeA = new List<DPoint>();
            // Each entry holds the two end points of one bar segment to draw.
            List<DDPoint> schnittA = new List<DDPoint>();
            // kreiseA and kreisRadien always get an entry together, so both lists keep the same
            // length.
            List<DPoint> kreiseA = new List<DPoint>();
            List<double> kreisRadien = new List<double>();
            List<MattenStab> schnittMS = new List<MattenStab>();
            // Keeps Laengsstab bars whose lage lies in the half-open window [schnittLageAnMatte -
            // blickTiefeInM, schnittLageAnMatte). For example, with the cut at 2.0 and a depth of
            // 0.3, bars from 1.7 up to just under 2.0 are kept, and a bar at exactly 2.0 is not.
            foreach (MattenStab stab in m.MattenStaebe)
            {
                if (stab.Typ == StabTyp.Laengsstab)
                {
                    double lage = stab.Lage/1000; //lage vom Anfang
                    if (lage >= (schnittLageAnMatte - blickTiefeInM) && lage < schnittLageAnMatte)
                        schnittMS.Add(stab);
                }
            }
            double xa = x;
            double ya = y;
            // The first leg runs along +x from (x, y) with length l[0].
            double xe = x + l[0];
            double ye = y;
            double x1=0.0, y1=0, x2=0, y2=0;
            //erstes Schenkel am Anfang der Matte
            foreach (MattenStab stab in schnittMS)
            {
                // A bar starting on the first leg becomes a segment from its start. Only its end
                // is clipped, to the end of the first leg.
                if ((stab.Anfang / 1000.0) <  l[0])
                {
                    x1 = (x + stab.Anfang / 1000); y1 = y;
                    x2 = (x + stab.Anfang / 1000 + stab.Laenge / 1000);y2 = y;
                    if (x2 > xe) x2 = xe;
                    // rotation is still 0.0 here, since no bend has been passed yet.
                    clsVektor2D.DrehePunktXY(rotation, xa, ya, ref x1, ref y1);
                    clsVektor2D.DrehePunktXY(rotation, xa, ya, ref x2, ref y2);
                    schnittA.Add(new DDPoint(x1, y1, x2, y2));
                    //Schnitt einzeichnen
                }
            }
            clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xe, ref ye);
            gitterA.Add(new DPoint(xa, ya));
            gitterA.Add(new DPoint(xe, ye));
            foreach (MattenStab stab in m.MattenStaebe)
            {
                if (stab.Typ == StabTyp.Querstab)
                {
                    double r = stab.Durchmesser * 0.5 / 1000;
                    double xm = x + (stab.Lage / 1000);
                    double lage = stab.Lage / 1000;
                    double xx = xm;
                    // The circle centre sits one radius above the profile line. For example,
                    // Durchmesser 8 gives r = 0.004 and a centre at y + 0.004.
                    double yy = y + r;
                    clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xx, ref yy);
                    // biegeA gets one point per Querstab in the order of MattenStaebe; the bend
                    // loop below relies on that order through iStab.
                    biegeA.Add(new DPoint(xx, yy));
                    // On the first leg, a circle is added only if the bar lies before l[0] and its
                    // extent strictly contains the cut. For example, Anfang 200, Laenge 3000 and a
                    // cut at 1.5 give 0.2 < 1.5 < 3.2, so it is added.
                    if (lage < l[0] && (stab.Anfang / 1000) < schnittLageAnMatte && (stab.Anfang / 1000 + stab.Laenge / 1000) > schnittLageAnMatte)
                    {
                        kreiseA.Add(new DPoint(xx, yy));
                        kreisRadien.Add(r);
                    }
                }
            }
            // Leg index: bend k, counted from 1, starts leg k, whose length is l[k].
            int iBiegung = 1;
            foreach (MattenBiegung b in m.LaengsBiegungen)
            {
                // Sets the shared projectStatus.CurrentMattenBiegung to the bend now being
                // processed; after the loop it holds the last bend.
                projectStatus.CurrentMattenBiegung = b;
                rotation += b.BiegeWinkel;
                // The new leg starts at the turned end of the previous one. It is laid out along
                // +x first and then turned about its start.
                xa = xe; ya = ye;
                xe = xa + l[iBiegung]; ye = ya;
                // With l = {1.0, 0.5} and one bend, startL becomes 1.0, so the second leg covers
                // 1.0 to 1.5 along the mat.
                startL += l[iBiegung - 1];
                foreach (MattenStab stab in schnittMS)
                {
                    x1 = stab.Anfang / 1000; x2 = (stab.Anfang + stab.Laenge) / 1000;
                    // Keeps every selected bar whose extent overlaps the current leg range, even
                    // partly.
                    if (x2 > startL && x1 < (startL + l[iBiegung]))
                    {
                        // s is the bar start measured from the bend Position. A bar starting
                        // before the bend gives a negative s, and its start is clipped to the leg
                        // start xa; its end is clipped to the unturned leg end xe.
                        double s = x1 - b.Position;
                        double x11 = xa + s; double y11 = ya;
                        double x12 = xa + s + (stab.Laenge / 1000); double y12 = ya;
                        if (x11 < xa) x11 = xa;
                        if (x12 > xe) x12 = xe;
                        clsVektor2D.DrehePunktXY(rotation, xa, ya, ref x11, ref y11);
                        clsVektor2D.DrehePunktXY(rotation, xa, ya, ref x12, ref y12);
                        schnittA.Add(new DDPoint(x11, y11, x12, y12));
                    }
                }
                // The leg end is turned only after the segments above, because their clipping
                // compares against the unturned xe.
                clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xe, ref ye);
                gitterA.Add(new DPoint(xe, ye));
                int iStab = 0;
                foreach (MattenStab stab in m.MattenStaebe)
                {
                    if (stab.Typ == StabTyp.Querstab)
                    {
                        double r = stab.Durchmesser * 0.5 / 1000;
                        // Reads the point stored for this Querstab, which earlier bends may
                        // already have moved.
                        double xb = biegeA[iStab].x0;
                        double yb = biegeA[iStab].y0;
                        // Offset that moves the bend Position, measured from the insertion point,
                        // onto the start of the current leg.
                        double rotX = x + b.Position - xa;
                        double rotY = y - ya;
                        // Only points beyond the current leg start are moved; points on earlier
                        // legs stay put. A point past the end of this leg is shifted but not
                        // turned, so a later bend moves it again.
                        if (xb > xa)
                        {
                            xb -= rotX;
                            yb -= rotY;
                            if (biegeA[iStab].x0 < x + b.Position + l[iBiegung])
                                clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xb, ref yb);
                            biegeA[iStab] = new DPoint(xb, yb);
                        }
                        // Adds a circle at the moved point when the bar Lage lies strictly inside
                        // the current leg range and the bar spans the cut.
                        if ((stab.Lage / 1000.0) > startL && (stab.Lage / 1000.0) < (startL + l[iBiegung]) && (stab.Anfang / 1000.0) < schnittLageAnMatte && (stab.Anfang / 1000 + stab.Laenge / 1000) > schnittLageAnMatte)
                        {
                            kreiseA.Add(new DPoint(xb, yb));
                            kreisRadien.Add(r);
                        }
                        // iStab counts only Querstab bars, which matches the order in which biegeA
                        // was filled.
                        iStab++;
                    }
                }

                iBiegung++;
            }
            // spiegeln XY
            if (xySpiegelung)
            {
                // Mirrors about the horizontal line through y. For example, with y = 10, a point
                // at 10.3 goes to 9.7.
                for (int i = 0; i < schnittA.Count; i++)
                {
                    x1 = schnittA[i].x0; y1 = schnittA[i].y0;
                    x2 = schnittA[i].x1; y2 = schnittA[i].y1;
                    double yDelta1 = y1 - y;
                    double yDelta2 = y2 - y;
                    y1 = y + yDelta1 * -1;
                    y2 = y + yDelta2 * -1;
                    schnittA[i] = new DDPoint(x1, y1, x2, y2);
                }
                for (int i = 0; i < kreiseA.Count; i++)
                {
                    x1 = kreiseA[i].x0;
                    y1 = kreiseA[i].y0;
                    double yDelta1 = y1 - y;
                    y1 = y + yDelta1 * -1;
                    kreiseA[i] = new DPoint(x1, y1);
                }
            }

            //spiegeln yz
            if (yzSpiegelung)
            {
                // Mirrors every list about the vertical line through x, so the profile runs
                // towards -x.
                for (int i = 0; i < gitterA.Count; i++)
                {
                    x1 = gitterA[i].x0; y1 = gitterA[i].y0;
                    double xDelta1 = x1 - x;
                    x1 = x + xDelta1 * -1;
                    gitterA[i] = new DPoint(x1, y1);
                }
                for (int i = 0; i < biegeA.Count; i++)
                {
                    x1 = biegeA[i].x0;
                    y1 = biegeA[i].y0;
                    double xDelta1 = x1 - x;
                    x1 = x + xDelta1 * -1;
                    biegeA[i] = new DPoint(x1, y1);
                }
                for (int i = 0; i < schnittA.Count; i++)
                {
                    x1 = schnittA[i].x0; y1 = schnittA[i].y0;
                    x2 = schnittA[i].x1; y2 = schnittA[i].y1;
                    double xDelta1 = x1 - x;
                    double xDelta2 = x2 - x;
                    x1 = x + xDelta1 * -1;
                    x2 = x + xDelta2 * -1;
                    schnittA[i] = new DDPoint(x1, y1, x2, y2);
                }
                for (int i = 0; i < kreiseA.Count; i++)
                {
                    x1 = kreiseA[i].x0;
                    y1 = kreiseA[i].y0;
                    double xDelta1 = x1 - x;
                    x1 = x + xDelta1 * -1;
                    kreiseA[i] = new DPoint(x1, y1);
                }
            }


            // The pen for all lines and circles comes from GetStiftMattenSchnitt for this mat.
            int stiftIndex = GetStiftMattenSchnitt(m);
            for (int i = 0; i < schnittA.Count; i++)
            {
                x1 = schnittA[i].x0; y1 = schnittA[i].y0;
                x2 = schnittA[i].x1; y2 = schnittA[i].y1;
                // The in-plane rotation about (x, y) comes after the mirroring, so the mirroring
                // acts on the unrotated figure.
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x1, ref y1);
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x2, ref y2);
                clsEleLinie line = allDrawElements.AddLinie();
                line.x0 = x1;
                line.y0 = y1;
                line.x1 = x2;
                line.y1 = y2;
                line.Stift = stiftIndex;
                line.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            }
            for (int i = 0; i < kreiseA.Count; i++)
            {
                x1 = kreiseA[i].x0;
                y1 = kreiseA[i].y0;
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x1, ref y1);
                clsEleKreis kreis = allDrawElements.AddKreis();
                kreis.x0 = x1;
                kreis.y0 = y1;
                // kreiseA and kreisRadien are always filled in pairs, so index i refers to the same
                // bar in both.
                kreis.Radius = kreisRadien[i];
                kreis.Stift = stiftIndex;
                kreis.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            }
        }

        /// <summary>
        /// Draws only the cross-section profile, as a chain of lines through the leg ends, with no
        /// bars. The points follow the same leg path as in DrawMattenQuerSchnitt.
        /// </summary>
        private void DrawMattenQuerschnittSymbolisch(Matte m, double x, double y, double rotationInEbene, bool xySpiegelung, bool yzSpiegelung)
        {
            double rotation = 0.0;
            double[] l = m.GetSchenkelLaengenInQuerRichtung();
            List<DPoint> pointsA = new List<DPoint>();
            double xa = x;
            double ya = y;
            double xe = x + l[0];
            double ye = y;
            double x1 = 0.0, y1 = 0, x2 = 0, y2 = 0;
            clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xe, ref ye);
            // pointsA holds the leg ends in order, so n bends give n + 2 points and n + 1 lines;
            // with no bends, one line is drawn.
            pointsA.Add(new DPoint(xa, ya));
            pointsA.Add(new DPoint(xe, ye));
            int iBiegung = 1;
            foreach (MattenBiegung b in m.LaengsBiegungen)
            {
                // Sets the shared current bend the same way as the full section does.
                projectStatus.CurrentMattenBiegung = b;
                rotation += b.BiegeWinkel;
                xa = xe; ya = ye;
                xe = xa + l[iBiegung]; ye = ya;
                clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xe, ref ye);
                pointsA.Add(new DPoint(xe, ye));
                iBiegung++;
            }

            // spiegeln XY
            if (xySpiegelung)
            {
                // Mirrors each point about the horizontal line through y.
                for (int i = 0; i < pointsA.Count; i++)
                {
                    x1 = pointsA[i].x0; y1 = pointsA[i].y0;
                    double yDelta1 = y1 - y;
                    y1 = y + yDelta1 * -1;
                    pointsA[i] = new DPoint(x1, y1);
                }
            }

            //spiegeln yz
            if (yzSpiegelung)
            {
                // Mirrors each point about the vertical line through x.
                for (int i = 0; i < pointsA.Count; i++)
                {
                    x1 = pointsA[i].x0; y1 = pointsA[i].y0;
                    double xDelta1 = x1 - x;
                    x1 = x + xDelta1 * -1;
                    pointsA[i] = new DPoint(x1, y1);
                }
            }

            // Joins each point to the next. The pen is StiftMatteSchnitt from the settings, not
            // the per-mat pen.
            for (int i = 0; i < pointsA.Count - 1; i++)
            {
                x1 = pointsA[i].x0; y1 = pointsA[i].y0;
                x2 = pointsA[i + 1].x0; y2 = pointsA[i + 1].y0;
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x1, ref y1);
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x2, ref y2);
                clsEleLinie line = allDrawElements.AddLinie();
                line.x0 = x1;
                line.y0 = y1;
                line.x1 = x2;
                line.y1 = y2;
                line.Stift = Properties.Settings.Default.StiftMatteSchnitt;
                line.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            }
        }
        /// <summary>
        /// Draws the longitudinal section with the axes swapped compared to the cross section. Legs
        /// run along +y, bends come from QuerBiegungen and are turned by the negated angle,
        /// Querstab bars become segments, and Laengsstab bars become circles.
        /// </summary>
        private void DrawMattenLaengsSchnitt(Matte m, double x, double y, double schnittLageAnMatte, double rotationInEbene, bool yzSpiegelung, bool xzSpiegelung)
        {
            double rotation = 0.0;
            double[] l = m.GetSchenkelLaengenInLaengsRichtung();
            double startL = 0.0;
            List<DPoint> gitterA = new List<DPoint>();
            List<DPoint> biegeA = new List<DPoint>();
            List<DDPoint> schnittA = new List<DDPoint>();
            List<DPoint> kreiseA = new List<DPoint>();
            List<double> kreisRadien = new List<double>();
            List<MattenStab> schnittMS = new List<MattenStab>();
            foreach (MattenStab stab in m.MattenStaebe)
            {
                // With yzSpiegelung, the viewing window lies after the cut, in
                // (schnittLageAnMatte, schnittLageAnMatte + blickTiefeInM]; otherwise it lies
                // before the cut. For example, with cut 2.0 and depth 0.3, the mirrored case keeps
                // lage above 2.0 up to 2.3.
                if (stab.Typ == StabTyp.Querstab)
                {
                    double lage = stab.Lage / 1000; //lage vom Anfang
                    if (yzSpiegelung)
                    {
                        if (lage <= (schnittLageAnMatte + blickTiefeInM) && lage > schnittLageAnMatte)
                            schnittMS.Add(stab);
                    }
                    else
                    {
                        if (lage >= (schnittLageAnMatte - blickTiefeInM) && lage < schnittLageAnMatte)
                            schnittMS.Add(stab);
                    }
                }
            }
            double xa = x;
            double ya = y;
            double xe = x;
            double ye = y + l[0];
            double x1 = 0.0, y1 = 0, x2 = 0, y2 = 0;
            //erstes Schenkel am Anfang der Matte
            foreach (MattenStab stab in schnittMS)
            {
                if ((stab.Anfang / 1000.0) < l[0])
                {
                    // The segment runs along y from the bar start; only its end is clipped, to the
                    // first leg end.
                    x1 = x; y1 = (y + stab.Anfang / 1000);
                    x2 = x; y2 = (y + stab.Anfang / 1000 + stab.Laenge / 1000);
                    if (y2 > ye) y2 = ye;
                    clsVektor2D.DrehePunktXY(rotation, xa, ya, ref x1, ref y1);
                    clsVektor2D.DrehePunktXY(rotation, xa, ya, ref x2, ref y2);
                    schnittA.Add(new DDPoint(x1, y1, x2, y2));
                    //Schnitt einzeichnen
                }
            }
            clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xe, ref ye);
            gitterA.Add(new DPoint(xa, ya));
            gitterA.Add(new DPoint(xe, ye));
            foreach (MattenStab stab in m.MattenStaebe)
            {
                if (stab.Typ == StabTyp.Laengsstab)
                {
                    double r = stab.Durchmesser * 0.5 / 1000;
                    double ym = y + (stab.Lage / 1000);
                    double lage = stab.Lage / 1000;
                    // The circle centre sits one radius to +x of the profile line.
                    double xx = x + r;
                    double yy = ym;
                    clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xx, ref yy);
                    biegeA.Add(new DPoint(xx, yy));
                    // The same test as in the cross section: the bar lies before l[0] and its
                    // extent strictly contains the cut.
                    if (lage < l[0] && (stab.Anfang / 1000) < schnittLageAnMatte && (stab.Anfang / 1000 + stab.Laenge / 1000) > schnittLageAnMatte)
                    {
                        kreiseA.Add(new DPoint(xx, yy));
                        kreisRadien.Add(r);
                    }
                }
            }
            int iBiegung = 1;
            foreach (MattenBiegung b in m.QuerBiegungen)
            {
                projectStatus.CurrentMattenBiegung = b;
                // The angle accumulates as in the cross section, but every turn below uses
                // -rotation, so these legs turn the opposite way for the same BiegeWinkel.
                rotation += b.BiegeWinkel;
                xa = xe; ya = ye;
                xe = xa; ye = ya + l[iBiegung];
                // Advances the leg range along the mat by the length of the leg just passed.
                startL += l[iBiegung - 1];
                foreach (MattenStab stab in schnittMS)
                {
                    y1 = stab.Anfang / 1000; y2 = (stab.Anfang + stab.Laenge) / 1000;
                    if (y2 > startL && y1 < (startL + l[iBiegung]))
                    {
                        // s is measured from the bend Position along y. The start is clipped to ya
                        // and the end to the unturned ye.
                        double s = y1 - b.Position;
                        double x11 = xa; double y11 = ya + s;
                        double x12 = xa; double y12 = ya + s + (stab.Laenge / 1000);
                        if (y11 < ya) y11 = ya;
                        if (y12 > ye) y12 = ye;
                        clsVektor2D.DrehePunktXY(-rotation, xa, ya, ref x11, ref y11);
                        clsVektor2D.DrehePunktXY(-rotation, xa, ya, ref x12, ref y12);
                        schnittA.Add(new DDPoint(x11, y11, x12, y12));
                    }
                }
                // Turned after the segment clipping, which needs the unturned ye.
                clsVektor2D.DrehePunktXY(-rotation, xa, ya, ref xe, ref ye);
                gitterA.Add(new DPoint(xe, ye));
                int iStab = 0;
                foreach (MattenStab stab in m.MattenStaebe)
                {
                    if (stab.Typ == StabTyp.Laengsstab)
                    {
                        double r = stab.Durchmesser * 0.5 / 1000;
                        double xb = biegeA[iStab].x0;
                        double yb = biegeA[iStab].y0;
                        // Offset that moves the bend Position onto the current leg start along y.
                        double rotX = x - xa;
                        double rotY = y + b.Position - ya;
                        // Only points above the current leg start are moved; points past this
                        // leg's end are shifted but not turned.
                        if (yb > ya)
                        {
                            xb -= rotX;
                            yb -= rotY;
                            if (biegeA[iStab].y0 < y + b.Position + l[iBiegung])
                                clsVektor2D.DrehePunktXY(-rotation, xa, ya, ref xb, ref yb);
                            biegeA[iStab] = new DPoint(xb, yb);
                        }

                        // Adds a circle when the bar Lage lies strictly inside the current leg
                        // range and the bar spans the cut.
                        if ((stab.Lage / 1000.0) > startL && (stab.Lage / 1000.0) < (startL + l[iBiegung]) && (stab.Anfang / 1000.0) < schnittLageAnMatte && (stab.Anfang / 1000 + stab.Laenge / 1000) > schnittLageAnMatte)
                        {
                            kreiseA.Add(new DPoint(xb, yb));
                            kreisRadien.Add(r);
                        }
                        iStab++;
                    }
                }
                iBiegung++;
            }
            // spiegeln YZ
            if (yzSpiegelung)
            {
                // Mirrors segments and circles about the vertical line through x.
                for (int i = 0; i < schnittA.Count; i++)
                {
                    x1 = schnittA[i].x0; y1 = schnittA[i].y0;
                    x2 = schnittA[i].x1; y2 = schnittA[i].y1;
                    double xDelta1 = x1 - x;
                    double xDelta2 = x2 - x;
                    x1 = x + xDelta1 * -1;
                    x2 = x + xDelta2 * -1;
                    schnittA[i] = new DDPoint(x1, y1, x2, y2);
                }
                for (int i = 0; i < kreiseA.Count; i++)
                {
                    x1 = kreiseA[i].x0;
                    y1 = kreiseA[i].y0;
                    double xDelta1 = x1 - x;
                    x1 = x + xDelta1 * -1;
                    kreiseA[i] = new DPoint(x1, y1);
                }
            }

            //spiegeln xz
            if (xzSpiegelung)
            {
                // Mirrors every list about the horizontal line through y.
                for (int i = 0; i < gitterA.Count; i++)
                {
                    x1 = gitterA[i].x0; y1 = gitterA[i].y0;
                    double yDelta1 = y1 - y;
                    y1 = y + yDelta1 * -1;
                    gitterA[i] = new DPoint(x1, y1);
                }
                for (int i = 0; i < biegeA.Count; i++)
                {
                    x1 = biegeA[i].x0;
                    y1 = biegeA[i].y0;
                    double yDelta1 = y1 - y;
                    y1 = y + yDelta1 * -1;
                    biegeA[i] = new DPoint(x1, y1);
                }
                for (int i = 0; i < schnittA.Count; i++)
                {
                    x1 = schnittA[i].x0; y1 = schnittA[i].y0;
                    x2 = schnittA[i].x1; y2 = schnittA[i].y1;
                    double yDelta1 = y1 - y;
                    double yDelta2 = y2 - y;
                    y1 = y + yDelta1 * -1;
                    y2 = y + yDelta2 * -1;
                    schnittA[i] = new DDPoint(x1, y1, x2, y2);
                }
                for (int i = 0; i < kreiseA.Count; i++)
                {
                    x1 = kreiseA[i].x0;
                    y1 = kreiseA[i].y0;
                    double yDelta1 = y1 - y;
                    y1 = y + yDelta1 * -1;
                    kreiseA[i] = new DPoint(x1, y1);
                }
            }


            // The per-mat pen is used for both segments and circles.
            int stiftIndex = GetStiftMattenSchnitt(m);
            for (int i = 0; i < schnittA.Count; i++)
            {
                x1 = schnittA[i].x0; y1 = schnittA[i].y0;
                x2 = schnittA[i].x1; y2 = schnittA[i].y1;
                // Applied after mirroring, so the flips act on the unrotated figure.
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x1, ref y1);
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x2, ref y2);
                clsEleLinie line = allDrawElements.AddLinie();
                line.x0 = x1;
                line.y0 = y1;
                line.x1 = x2;
                line.y1 = y2;
                line.Stift = stiftIndex;
                line.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            }
            for (int i = 0; i < kreiseA.Count; i++)
            {
                x1 = kreiseA[i].x0;
                y1 = kreiseA[i].y0;
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x1, ref y1);
                clsEleKreis kreis = allDrawElements.AddKreis();
                kreis.x0 = x1;
                kreis.y0 = y1;
                kreis.Radius = kreisRadien[i];
                kreis.Stift = stiftIndex;
                kreis.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            }
        }
        /// <summary>
        /// Profile-only version of the longitudinal section: a chain of lines through the leg ends
        /// along +y, with each leg turned by the negated accumulated angle.
        /// </summary>
        private void DrawMattenLaengsSchnittSymbolisch(Matte m, double x, double y, double rotationInEbene, bool yzSpiegelung, bool xzSpiegelung)
        {
            double rotation = 0.0;
            double[] l = m.GetSchenkelLaengenInLaengsRichtung();
            List<DPoint> pointsA = new List<DPoint>();
            double xa = x;
            double ya = y;
            double xe = x;
            double ye = y + l[0];
            double x1 = 0.0, y1 = 0, x2 = 0, y2 = 0;
            clsVektor2D.DrehePunktXY(rotation, xa, ya, ref xe, ref ye);
            pointsA.Add(new DPoint(xa, ya));
            pointsA.Add(new DPoint(xe, ye));
            int iBiegung = 1;
            foreach (MattenBiegung b in m.QuerBiegungen)
            {
                // Sets the shared current bend, as in the other methods.
                projectStatus.CurrentMattenBiegung = b;
                rotation += b.BiegeWinkel;
                xa = xe; ya = ye;
                xe = xa; ye = ya + l[iBiegung];
                // Uses -rotation to match the turning direction of DrawMattenLaengsSchnitt.
                clsVektor2D.DrehePunktXY(-rotation, xa, ya, ref xe, ref ye);
                pointsA.Add(new DPoint(xe, ye));
                iBiegung++;
            }

            // spiegeln YZ
            if (yzSpiegelung)
            {
                // Mirrors each point about the vertical line through x.
                for (int i = 0; i < pointsA.Count; i++)
                {
                    x1 = pointsA[i].x0; y1 = pointsA[i].y0;
                    double xDelta1 = x1 - x;
                    x1 = x + xDelta1 * -1;
                    pointsA[i] = new DPoint(x1, y1);
                }
            }

            //spiegeln xz
            if (xzSpiegelung)
            {
                // Mirrors each point about the horizontal line through y.
                for (int i = 0; i < pointsA.Count; i++)
                {
                    x1 = pointsA[i].x0; y1 = pointsA[i].y0;
                    double yDelta1 = y1 - y;
                    y1 = y + yDelta1 * -1;
                    pointsA[i] = new DPoint(x1, y1);
                }
            }

            // Joins consecutive points, so n points give n - 1 lines drawn with StiftMatteSchnitt.
            for (int i = 0; i < pointsA.Count - 1; i++)
            {
                x1 = pointsA[i].x0; y1 = pointsA[i].y0;
                x2 = pointsA[i + 1].x0; y2 = pointsA[i + 1].y0;
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x1, ref y1);
                clsVektor2D.DrehePunktXY(rotationInEbene, x, y, ref x2, ref y2);
                clsEleLinie line = allDrawElements.AddLinie();
                line.x0 = x1;
                line.y0 = y1;
                line.x1 = x2;
                line.y1 = y2;
                line.Stift = Properties.Settings.Default.StiftMatteSchnitt;
                line.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            }
        }
    }
}
