using Lormebex.Common;
using Lormebex.Printing;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Lormebex.Ciaza.Ciaza16
{
    public partial class PlodDataModule : AbstractDataModule
    {
        private Render writeRadioTxt(Render render, string RADIO, string TXT, string caption, string ok, string warning)
        {
            render.Write(caption + ": ");
            switch (GetInt(RADIO))
            {
                case 1: render.Write(ok + ". "); break;
                case 2: render.Font(Render.DefaultUnderlineFont); render.Write(warning);
                    if (!EmptyVal(TXT)) render.Write(" - " + GetString(TXT) + ". ");
                    else render.Write(". ");
                    render.Font(Render.DefaultFont); break;
                case 3: render.Write("nie uwidoczniono. "); break;
            }
            return render;
        }

        #region markery
        private Render markeryKoscNosowa(Render render)
        {
            if (GetBool(TEST_KOSCNOSOWA_CHECK) && (GetInt(MARKER_KN) == 2))
            {
                if (comma) render.Write(", ");
                comma = true;
                if (GetInt(MARKER_KN) == 2)
                {
                    mark = "hipoplazja kości nosowej (<2.5mm)";
                    switch (GetInt(MARKER_KNHIPOPLAZJA))
                    {
                        case 1: mark = mark + " - rasa kaukaska"; break;
                        case 2: mark = mark + " - rasa afro-karaibska"; break;
                    }
                }
                render.Write(mark);
            }
            return render;
        }
        private Render markeryNB(Render render, string isDraw)
        {
            comma = false;
            if (isDraw.Equals("")) return render;
            render.Font(Render.DefaultFont);
            string s = " (stwierdzono markery: ";
            render.Write(s);
            markeryKoscNosowa(render);

            if (GetInt(MARKER_FK) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "fałd karku";
                render.Write(s);
            }
            if (GetInt(MARKER_KKR) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "krótka kość ramienna";
                render.Write(s);
            }
            if (GetInt(MARKER_KKU) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "krótka kość udowa";
                render.Write(s);
            }
            if (GetInt(MARKER_NW) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "pielektazje";
                render.Write(s);
            }
            if (GetInt(MARKER_OH) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "ognisko hiperechogeniczne w sercu";
                render.Write(s);
            }
            if (GetInt(MARKER_HJ) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "hiperechogeniczne jelita";
                render.Write(s);
            }
            if (GetInt(MARKER_MD) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "major defects";
                render.Write(s);
            }

            if (!comma)
            {
                render.deleteLastOperation();
                render.Write("(stwierdzono brak markerów)");
            }
            else render.Write(")");

            return render;
        }
        private Render markeryDV(Render render, string isDraw)
        {
            comma = false;
            if (isDraw.Equals("")) return render;
            render.Font(Render.DefaultFont);
            string s = " (stwierdzono markery: ";
            render.Write(s);
            markeryKoscNosowa(render);

            if (GetInt(MARKER_CUN_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "nieprawidłowość centralnego układu nerwowego";
                render.Write(s);
            }
            if (GetInt(MARKER_FK6_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "fałd karku powyżej 6 mm";
                render.Write(s);
            }
            if (GetInt(MARKER_VSD_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "VSD";
                render.Write(s);
            }
            if (GetInt(MARKER_DPL_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "dysproporcja prawego i lewego serca";
                render.Write(s);
            }
            if (GetInt(MARKER_Pie_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "pielektazje";
                render.Write(s);
            }
            if (GetInt(MARKER_WwO_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "wysięk w osierdziu";
                render.Write(s);
            }
            if (GetInt(MARKER_HJ_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "hiperechogeniczne jelita";
                render.Write(s);
            }
            if (GetInt(MARKER_NZT_DV) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "niedomykalność zastawki trójdzielnej";
                render.Write(s);
            }
            if (!comma)
            {
                render.deleteLastOperation();
                render.Write("(stwierdzono brak markerów)");
            }
            else render.Write(")");
            return render;

        }

        private Render markeryB(Render render, string isDraw)
        {
            comma = false;
            if (isDraw.Equals("")) return render;
            render.Font(Render.DefaultFont);
            string s = " (stwierdzono markery: ";
            render.Write(s);
            markeryKoscNosowa(render);
            if (GetInt(MARKER_KKU_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "krótka kość udowa";
                render.Write(s);
            }
            if (GetInt(MARKER_FK6_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "fałd karku powyżej 6 mm";
                render.Write(s);
            }
            if (GetInt(MARKER_KKR_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "krótka kość ramienna";
                render.Write(s);
            }
            if (GetInt(MARKER_FK5_B) == 1 && GetInt(MARKER_FK6_B) != 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "fałd karku powyżej 5 mm";
                render.Write(s);
            }

            if (GetInt(MARKER_Pie_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "pielektazje";
                render.Write(s);
            }

            if (GetInt(MARKER_OH_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "ognisko hiperechogeniczne w sercu";
                render.Write(s);
            }

            if (GetInt(MARKER_HJ_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "hiperechogeniczne jelita";
                render.Write(s);
            }

            if (GetInt(MARKER_MD_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "major defect";
                render.Write(s);
            }
            if (GetInt(MARKER_Inny_B) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "inny marker";
                render.Write(s);
            }
            if (!comma)
            {
                render.deleteLastOperation();
                render.Write("(stwierdzono brak markerów)");
            }
            else render.Write(")");
            return render;
        }
        private Render markeryN(Render render, string isDraw)
        {
            comma = false;
            if (isDraw.Equals("")) return render;
            render.Font(Render.DefaultFont);
            string s = " (stwierdzono markery: ";
            render.Write(s);
            markeryKoscNosowa(render);
            if (GetInt(MARKER_KKU_N) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "krótka kość udowa";
                render.Write(s);
            }
            if (GetInt(MARKER_FK5_N) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "fałd karku powyżej 5 mm";
                render.Write(s);
            }
            if (GetInt(MARKER_KKR_N) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "krótka kość ramienna";
                render.Write(s);
            }
            if (GetInt(MARKER_Pie_N) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "pielektazje";
                render.Write(s);
            }

            if (GetInt(MARKER_OH_N) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "ognisko hiperechogeniczne w sercu";
                render.Write(s);
            }

            if (GetInt(MARKER_HJ_N) == 1)
            {
                if (comma) render.Write(", ");
                comma = true;
                s = "hiperechogeniczne jelita";
                render.Write(s);
            }
            if (!comma)
            {
                render.deleteLastOperation();
                render.Write("(stwierdzono brak markerów)");
            }
            else render.Write(")");
            return render;
        }
        #endregion

        private Render printTrisomia(Render render, string check, string value, string name)
        {
            if (GetBool(check) && !EmptyVal(value))
            {
                render.Font(Render.DefaultBoldFont);
                render.Write(mark);
                render.Font(Render.DefaultFont);
                if (!nl)
                {
                    render.NewLine();
                    nl = true;
                }
                else render.Write(", ");
                render.Write(name);
                if (trisomia == 1 && !mark.Equals("")) markeryB(render, mark);
                if (trisomia == 2 && !mark.Equals("")) markeryDV(render, mark);
                if (trisomia == 3 && !mark.Equals("")) markeryN(render, mark);
                if (trisomia == 4 && !mark.Equals("")) markeryNB(render, mark);
                render.Write(": ");
                mark = "";
                render.Write(GetString(value));
            }
            return render;
        }
    }
}
