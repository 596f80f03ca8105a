/*
 * Builds the printable text of a fetal ultrasound report by reading stored form values through
 * GetBool, GetInt, GetDouble and GetString and writing Polish sentences to the Render it is
 * handed. The sections come out in a fixed order: sex and lie, heart activity and movements,
 * biometry, anatomy (skull, nervous system, face, chest, abdomen, skeleton, neck) and then the
 * heart with its pathologies. Font changes are always paired: bold for headings, underline for
 * abnormal findings, then back to DefaultFont, so later text does not inherit a style. For most
 * biometric measurements, gestational-age estimates come from FunHelp and are filtered by a
 * bitmask stored with each measurement. Margins are set after a three-space indent and reset when
 * a section ends.
 */
using System;
using System.Collections;
using System.Globalization;
using Lormebex;
using Lormebex.Printing;

namespace Lormebex.Ciaza.Ciaza16
{
    public partial class PlodDataModule : AbstractDataModule
    {
        /// <summary>
        /// Fills one Render with the whole report and returns it. The order of writes is the
        /// layout, so moving a block also moves its text and its line breaks. Calls to
        /// writeRadioTxt reassign render, so every later write goes to the object it returns.
        /// </summary>
        public override Render FillRender(Render render)
        {
            // --- Płeć i Położenie ---
            if (!GetBool(PLECDRUK_KEY))
            {
                // The sex sentence is printed only when PLECDRUK_KEY is false, and only it is in
                // bold.
                render.Font(Render.DefaultBoldFont);
                // Codes 3, 2 and 1 select the sentence. Any other value, 0 for example, writes
                // nothing, but the NewLine still runs and leaves an empty line.
                switch (GetInt(PLEC_KEY))
                {
                    case 3: render.Write("Płeć męska."); break;
                    case 2: render.Write("Płeć żeńska."); break;
                    case 1: render.Write("Płeć niemożliwa do oceny, ze wzgledu na brak wizualizacji."); break;
                }
                render.NewLine();
                render.Font(Render.DefaultFont);
            }

            render.Write("Położenie płodu: ");
            // Code 5 means the lie was entered as free text in POLOZENIE_INNE_KEY. Every other
            // code is looked up in the Strings.Ciaza16.POLOZENIE table.
            int poz = GetInt(POLOZENIE_KEY);
            if (poz != 5)
            {
                render.Write(Strings.GetString(poz, Strings.Ciaza16.POLOZENIE));
            }
            else
            {
                render.Write(GetString(POLOZENIE_INNE_KEY));
            }
            render.NewLine();

            // --- Biometry ---
            double BPD_val, HC_val, AC_val, FL_val, HL_val;
            string els, mes;
            int wi;

            // The presentation line is written only for positive codes, so 0 or a negative value
            // leaves it out.
            if (GetInt(USTAWIENIE_KEY) > 0)
            {
                render.Write("Ustawienie: ");
                int ustawienie = GetInt(USTAWIENIE_KEY);
                render.Write(Strings.GetString(ustawienie, Strings.Ciaza16.USTAWIENIE));
                render.NewLine();
            }

            render.Write("Czynność serca płodu: ");
            // Only code 1 counts as visible heart activity. Any other value, 0 included, prints an
            // underlined "niewidoczna".
            int asp = GetInt(ASP_KEY);
            
            if (asp == 1)
            {
                render.Write("widoczna");
                // The rate is read back with GetInt, so it is printed as a whole number of beats
                // per minute.
                if (!EmptyVal(ASP_WARTOSC_KEY))
                {
                    render.Write(" - " + GetInt(ASP_WARTOSC_KEY).ToString() + " uderzeń/min");
                }
            }
            else
            {
                render.Font(Render.DefaultUnderlineFont);
                render.Write("niewidoczna");
                render.Font(Render.DefaultFont);
            }

            // Rhythm and regularity details are added only for visible activity, and they continue
            // the same line after the rate.
            if (asp == 1)
            {
                if (GetBool(RYTM_KEY)) { render.Write(", rytm zatokowy"); }

                // Code 1 means regular and 2 means irregular. Code 3 takes the wording from
                // NIEMIAROWA_KEY and writes nothing when that field is empty.
                switch (GetInt(NIEMIAROWA_CHECK))
                {
                    case 1: render.Write(", miarowa"); break;
                    case 2: render.Write(", niemiarowa"); break;
                    case 3:
                        if (!EmptyVal(NIEMIAROWA_KEY)) { render.Write(", " + GetString(NIEMIAROWA_KEY)); }
                        break;
                }
            }
            // This break ends the heart-activity line in every case, even when activity is not
            // visible and no details were added.
            render.NewLine();

            // --- Ruchy płodu ---
            render.Write("Ruchy płodu: ");
            // Only 1 counts as visible. Every other value prints the underlined "not visible"
            // form.
            if (GetInt(RUCHY_KEY) == 1) // Visible
            {
                render.Write("widoczne");
            }
            else // Not visible
            {
                render.Font(Render.DefaultUnderlineFont);
                render.Write("niewidoczne");
                render.Font(Render.DefaultFont);
            }
            render.NewLine();

            // --- Biometria Section ---
            render.Font(Render.DefaultBoldFont);
            render.Write("Biometria płodu: ");
            render.Font(Render.DefaultFont);
            render.NewLine();
            // The three spaces come before SetMargin, so the wrapped biometry lines line up under
            // the indent. The matching ResetMargin comes after the fetal size line.
            render.Write("   ");
            render.SetMargin();

            // BPD
            BPD_val = 0.0;
            // With BPDS_OB_KEY set, BPD_KEY holds a measured value that is corrected with FOD_KEY.
            // Both the corrected value and the measured value ("BPD/s/") are printed.
            if (GetBool(BPDS_OB_KEY))
            {
                double bpd_s = GetDouble(BPD_KEY);
                double fod_temp = GetDouble(FOD_KEY);
                
                // A zero FOD would divide by zero, so BPD_val stays 0.0 and the threshold test
                // below prints nothing.
                if (fod_temp != 0.0)
                {
                    // Example: bpd_s = 80 and FOD = 100 give 80 × 80 × 1.265 / 100 = 80.96.
                    BPD_val = (bpd_s * bpd_s * 1.265) / fod_temp;
                }
                
                // A small threshold is used instead of zero. Together with the guard above, this
                // keeps results that round to 0 in "0.##" out of the report.
                if (BPD_val > 0.001)
                {
                    render.Write("BPD = " + BPD_val.ToString("0.##", CultureInfo.InvariantCulture) + "\u00A0mm");
                    render.Write(", BPD/s/ = " + bpd_s.ToString(CultureInfo.InvariantCulture) + "\u00A0mm ");
                }
            }
            else
            {
                // Without correction the stored BPD is printed as entered, formatted with the
                // invariant culture so the decimal separator is always a point.
                BPD_val = GetDouble(BPD_KEY);
                if (BPD_val > 0.0)
                {
                    render.Write(" BPD = " + BPD_val.ToString(CultureInfo.InvariantCulture) + "\u00A0mm ");
                }
            }

            els = "";
            // GA_BPD_CHECK is a bitmask. Bit i selects entry i of the list returned for this BPD,
            // and 0 skips the gestational-age text entirely.
            wi = GetInt(GA_BPD_CHECK);
            if (wi != 0)
            {
                // The age lookup always uses the raw BPD_KEY value, not the corrected BPD_val,
                // even when correction is on.
                double bpd_temp = GetDouble(BPD_KEY);
                if (bpd_temp > 0.0)
                {
                    ArrayList bpd_list = FunHelp.ObliczBPD_NEW2014(bpd_temp);
                    // The list is walked from its last index down, so selected estimates appear in
                    // descending index order.
                    for (int i = bpd_list.Count - 1; i >= 0; i--)
                    {
                        // (wi | power) == wi holds exactly when bit i is already set. Example: wi
                        // = 5 with three entries takes i = 2 (4) and i = 0 (1) and skips i = 1,
                        // since 5 | 2 = 7.
                        int power = (int)Math.Pow(2.0, i);
                        if ((wi | power) == wi)
                        {
                            // Each entry's string form is split, and only field 3 is used.
                            // appendWeeks then turns it into the printed age.
                            string[] mss = FunHelp.splitBiometry(bpd_list[i].ToString());
                            els = els + FunHelp.appendWeeks(mss[3]) + ", ";
                        }
                    }
                    // Every selected age ends with ", ". The last two characters are cut when
                    // anything was added, so "a, b, " becomes "a, b". An empty result is left
                    // alone.
                    if (!els.Equals(""))
                    {
                        els = els.Substring(0, els.Length - 2);
                    }
                    render.Write(els);
                    // A separator follows the ages even when no bit matched an entry, in which
                    // case only ", " appears.
                    render.Write(", ");
                }
                // The line is broken only when the age mask is non-zero. Otherwise the FOD text
                // continues on the BPD line.
                render.NewLine();
            }

            // FOD
            if (GetBool(FOD_OB_KEY))
            {
                // FOD, CI and head shape form one line. CI is printed as the stored string, with
                // no number formatting.
                render.Write(" FOD = " + GetDouble(FOD_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
                render.Write(". ");
                render.Write("Indeks główki (CI) = " + GetString(CI_KEY));
                // Shape codes 1 to 3 add a description. Other values add nothing.
                int ci_rodz = GetInt(CI_RODZ_KEY);
                if (ci_rodz == 1) render.Write(", główka normalna");
                if (ci_rodz == 2) render.Write(", dolichocefalia");
                if (ci_rodz == 3) render.Write(", brachycefalia");
                render.NewLine();
            }

            // HC
            HC_val = GetDouble(HC_KEY);
            // HC is printed only when positive. Its age list follows the same bitmask scheme as
            // BPD, using GA_HC_CHECK.
            if (HC_val > 0.0)
            {
                render.Write(" HC = " + GetDouble(HC_KEY).ToString(CultureInfo.InvariantCulture));
                render.Write("\u00A0mm ");
                string hc_out = "";
                wi = GetInt(GA_HC_CHECK);
                if (wi != 0)
                {
                    // The lookup receives HC_val, which is the same stored value just printed.
                    ArrayList arr_hc = FunHelp.ObliczHC_NEW2014(HC_val);
                    for (int i = arr_hc.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] mss = FunHelp.splitBiometry(arr_hc[i].ToString());
                            hc_out = hc_out + FunHelp.appendWeeks(mss[3]) + ", ";
                        }
                    }
                    if (!hc_out.Equals(""))
                    {
                        hc_out = hc_out.Substring(0, hc_out.Length - 2);
                    }
                    render.Write(hc_out);
                    render.Write(", ");
                }
            }
            // This break runs even when HC was not printed, so a missing HC still leaves a line
            // break.
            render.NewLine();

            // TORS Section
            if (GetBool(BRZUCH_OB_KEY))
            {
                // The two abdominal diameters are printed only when BRZUCH_OB_KEY is set, as one
                // line with invariant formatting.
                render.Write("Wymiary brzucha: ");
                render.Write("przednio-tylny: " + GetDouble(PRZED_TYL_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
                render.Write(", boczno-boczny: " + GetDouble(BOCZ_BOCZ_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
                render.NewLine();
            }

            // AC
            AC_val = GetDouble(AC_KEY);
            // AC follows the HC pattern: value, then bit-selected ages from ObliczAC_NEW2014
            // masked by GA_AC_CHECK, then a line break in every case.
            if (AC_val > 0.0)
            {
                render.Write(" AC = " + GetDouble(AC_KEY).ToString(CultureInfo.InvariantCulture));
                render.Write("\u00A0mm ");
                string out_str = "";
                wi = GetInt(GA_AC_CHECK);
                if (wi != 0)
                {
                    ArrayList arr_ac = FunHelp.ObliczAC_NEW2014(AC_val);
                    for (int i = arr_ac.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] mss = FunHelp.splitBiometry(arr_ac[i].ToString());
                            out_str = out_str + FunHelp.appendWeeks(mss[3]) + ", ";
                        }
                    }
                    if (!out_str.Equals(""))
                    {
                        out_str = out_str.Substring(0, out_str.Length - 2);
                    }
                    render.Write(out_str);
                    render.Write(", ");
                }
            }
            render.NewLine();

            // FL
            FL_val = GetDouble(FL_KEY);
            // FL has no line break of its own. When HL is printed, HL opens with its own NewLine.
            if (FL_val > 0.0)
            {
                render.Write(" FL = " + GetDouble(FL_KEY).ToString(CultureInfo.InvariantCulture));
                render.Write("\u00A0mm ");
                string out_str = "";
                wi = GetInt(GA_FL_CHECK);
                // GA_FL_CHECK selects entries from ObliczFL_NEW2014 in the same descending-bit
                // order used for the other measurements.
                if (wi != 0)
                {
                    ArrayList arr_fl = FunHelp.ObliczFL_NEW2014(FL_val);
                    for (int i = arr_fl.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] mss = FunHelp.splitBiometry(arr_fl[i].ToString());
                            out_str = out_str + FunHelp.appendWeeks(mss[3]) + ", ";
                        }
                    }
                    if (!out_str.Equals(""))
                    {
                        out_str = out_str.Substring(0, out_str.Length - 2);
                    }
                    render.Write(out_str);
                    render.Write(", ");
                }
            }

            // HL
            els = "";
            HL_val = GetDouble(HL_KEY);
            // HL needs both a positive value and the HL_KEYC flag. A positive value alone prints
            // nothing.
            if (HL_val > 0.0 && GetBool(HL_KEYC))
            {
                render.NewLine();
                render.Write("HL = " + GetDouble(HL_KEY).ToString(CultureInfo.InvariantCulture));
                render.Write("\u00A0mm ");
                wi = GetInt(GA_HL_CHECK);
                if (wi != 0)
                {
                    ArrayList arr_hl = FunHelp.ObliczHL_NEW2014(HL_val);
                    for (int i = arr_hl.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] mss = FunHelp.splitBiometry(arr_hl[i].ToString());
                            els = els + FunHelp.appendWeeks(mss[3]) + ", ";
                        }
                    }
                    if (!els.Equals(""))
                    {
                        els = els.Substring(0, els.Length - 2);
                    }
                    render.Write(els);
                    render.Write(", ");
                }
            }

            // Spodziewane Długości
            if (GetBool(FLs_KEYC))
            {
                // The expected lengths are rounded differently: 45.678 prints as 45.68 for FL and
                // 45.7 for HL.
                render.Write("Spodziewane FL = " + Math.Round(GetDouble(FLs_KEY), 2).ToString(CultureInfo.InvariantCulture));
                render.Write("\u00A0mm, ");
            }

            if (GetBool(HLs_KEYC))
            {
                render.Write("Spodziewane HL = " + Math.Round(GetDouble(HLs_KEY), 1).ToString(CultureInfo.InvariantCulture));
                render.Write("\u00A0mm, ");
            }
            // This break closes the FL, HL and expected-length line whatever was written on it.
            render.NewLine();

            // Wskazniki
            if (GetDouble(FL_KEY) > 0.0)
            {
                // The FL ratios are read as stored strings, not computed here. Each one is printed
                // only when both of its measurements are positive.
                if (GetDouble(BPD_KEY) > 0.0) render.Write("FL/BPD = " + GetString(FL_BPD_KEY) + "\u00A0%, ");
                if (GetDouble(HC_KEY) > 0.0) render.Write("FL/HC = " + GetString(FL_HC_KEY) + "\u00A0%, ");
                if (GetDouble(AC_KEY) > 0.0) render.Write("FL/AC = " + GetString(FL_AC_KEY) + "\u00A0%, ");
            }

            // HC/AC needs both AC and HC. It does not depend on FL, so it may appear after the FL
            // ratios or alone.
            if (GetDouble(AC_KEY) > 0.0 && GetDouble(HC_KEY) > 0.0)
            {
                render.Write("HC/AC = " + GetString(HC_AC_KEY) + "\u00A0%, ");
            }

            // TCD
            mes = "";
            // The cerebellum heading, the value and the ages are all written only when
            // GA_TCD_CHECK is non-zero and TCD is positive. A mask of 0 hides the measurement
            // completely.
            wi = GetInt(GA_TCD_CHECK);
            if (wi != 0)
            {
                double tcd_val = GetDouble(TCD_KEY);
                if (tcd_val > 0.0)
                {
                    ArrayList arr_tcd = FunHelp.ObliczTCD_NEW2014(tcd_val);
                    // TCD starts its own line, so it does not run on from the ratios.
                    render.NewLine();
                    render.Write("Móżdżek (TCD): ");
                    render.Write("szerokość ");
                    render.Write(tcd_val.ToString(CultureInfo.InvariantCulture) + "\u00A0mm ");
                    for (int i = arr_tcd.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] tcds = FunHelp.splitBiometry(arr_tcd[i].ToString());
                            mes = mes + FunHelp.appendWeeks(tcds[3]) + ", ";
                        }
                    }
                    if (!mes.Equals(""))
                    {
                        mes = mes.Substring(0, mes.Length - 2);
                    }
                    render.Write(mes);
                    render.Write(", ");
                }
            }

            // OBD
            string obd_out = "";
            // This unconditional break comes before the OBD value, so the measurements that follow
            // share one new line.
            render.NewLine();
            wi = GetInt(GA_OBD_CHECK);
            // OBD, IOD, FIB, FT, TC and TIB each print only when their own age mask is non-zero
            // and their value is positive.
            if (wi != 0)
            {
                double obd_val = GetDouble(OBD_KEY);
                if (obd_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczOBD(obd_val);
                    // This value and the ones after it use ToString() without a culture, so the
                    // decimal separator follows the current culture rather than the invariant one
                    // used above.
                    render.Write("OOD = " + obd_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] oods = FunHelp.splitBiometry(eds[i].ToString());
                            obd_out = obd_out + FunHelp.appendWeeks(oods[3]) + ", ";
                        }
                    }
                    if (!obd_out.Equals(""))
                    {
                        obd_out = obd_out.Substring(0, obd_out.Length - 2);
                    }
                    render.Write(obd_out);
                    render.Write(", ");
                }
            }

            // IOD
            string iod_out = "";
            // IOD repeats the OBD pattern with ObliczIOD, and its text continues on the same line.
            wi = GetInt(GA_IOD_CHECK);
            if (wi != 0)
            {
                double iod_val = GetDouble(IOD_KEY);
                if (iod_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczIOD(iod_val);
                    render.Write("IOD = " + iod_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] iods = FunHelp.splitBiometry(eds[i].ToString());
                            iod_out = iod_out + FunHelp.appendWeeks(iods[3]) + ", ";
                        }
                    }
                    if (!iod_out.Equals(""))
                    {
                        iod_out = iod_out.Substring(0, iod_out.Length - 2);
                    }
                    render.Write(iod_out);
                    render.Write(", ");
                }
            }

            // FIB
            string fib_out = "";
            // FIB follows the same mask-then-value test, using ObliczFIB for its ages.
            wi = GetInt(GA_FIB_CHECK);
            if (wi != 0)
            {
                double fib_val = GetDouble(FIB_KEY);
                if (fib_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczFIB(fib_val);
                    render.Write("FIB = " + fib_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] fibs = FunHelp.splitBiometry(eds[i].ToString());
                            fib_out = fib_out + FunHelp.appendWeeks(fibs[3]) + ", ";
                        }
                    }
                    if (!fib_out.Equals(""))
                    {
                        fib_out = fib_out.Substring(0, fib_out.Length - 2);
                    }
                    render.Write(fib_out);
                    render.Write(", ");
                }
            }

            // FT
            string ft_out = "";
            // FT uses GA_FT_CHECK and ObliczFT the same way.
            wi = GetInt(GA_FT_CHECK);
            if (wi != 0)
            {
                double ft_val = GetDouble(FT_KEY);
                if (ft_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczFT(ft_val);
                    render.Write("FT = " + ft_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] fts = FunHelp.splitBiometry(eds[i].ToString());
                            ft_out = ft_out + FunHelp.appendWeeks(fts[3]) + ", ";
                        }
                    }
                    if (!ft_out.Equals(""))
                    {
                        ft_out = ft_out.Substring(0, ft_out.Length - 2);
                    }
                    render.Write(ft_out);
                    render.Write(", ");
                }
            }

            // TC
            string tc_out = "";
            // TC uses GA_TC_CHECK and ObliczTC the same way.
            wi = GetInt(GA_TC_CHECK);
            if (wi != 0)
            {
                double tc_val = GetDouble(TC_KEY);
                if (tc_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczTC(tc_val);
                    render.Write("TC = " + tc_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] tcs = FunHelp.splitBiometry(eds[i].ToString());
                            tc_out = tc_out + FunHelp.appendWeeks(tcs[3]) + ", ";
                        }
                    }
                    if (!tc_out.Equals(""))
                    {
                        tc_out = tc_out.Substring(0, tc_out.Length - 2);
                    }
                    render.Write(tc_out);
                    render.Write(", ");
                }
            }

            // TIB
            string tib_out = "";
            // TIB uses GA_TIB_CHECK and ObliczTIB the same way.
            wi = GetInt(GA_TIB_CHECK);
            if (wi != 0)
            {
                double tib_val = GetDouble(TIB_KEY);
                if (tib_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczTIB(tib_val);
                    render.Write("TIB = " + tib_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] tibs = FunHelp.splitBiometry(eds[i].ToString());
                            tib_out = tib_out + FunHelp.appendWeeks(tibs[3]) + ", ";
                        }
                    }
                    if (!tib_out.Equals(""))
                    {
                        tib_out = tib_out.Substring(0, tib_out.Length - 2);
                    }
                    render.Write(tib_out);
                    render.Write(", ");
                }
            }

            // ULN
            string uln_out = "";
            // ULN is the last measurement in this run and closes it with NewLine instead of the ",
            // " the others leave.
            wi = GetInt(GA_ULN_CHECK);
            if (wi != 0)
            {
                double uln_val = GetDouble(ULN_KEY);
                if (uln_val > 0.0)
                {
                    ArrayList eds = FunHelp.ObliczULN(uln_val);
                    render.Write("ULN = " + uln_val.ToString() + "\u00A0mm ");
                    for (int i = eds.Count - 1; i >= 0; i--)
                    {
                        int power = (int)Math.Pow(2, i);
                        if ((wi | power) == wi)
                        {
                            string[] ulns = FunHelp.splitBiometry(eds[i].ToString());
                            uln_out = uln_out + FunHelp.appendWeeks(ulns[3]) + ", ";
                        }
                    }
                    if (!uln_out.Equals(""))
                    {
                        uln_out = uln_out.Substring(0, uln_out.Length - 2);
                    }
                    render.Write(uln_out);
                    render.NewLine();
                }
            }

            // Średni Wiek & Masa
            if (!EmptyVal(SREDNI_WIEK_KEY))
            {
                // The mean age is taken from a stored string and passed through appendWeeks like
                // the per-measurement ages.
                render.Write("Średni wiek płodu obliczony z biometrii płodu: ");
                render.Write(FunHelp.appendWeeks(GetString(SREDNI_WIEK_KEY)) + ", ");
            }

            // MASA_RODZAJ_KEY is a bitmask of weight formulas. Example: 6 (2 + 4) prints the
            // Campbell weight, then ", ", then the Hadlock 1 weight.
            int masa_rodz = GetInt(MASA_RODZAJ_KEY);
            if (masa_rodz != 0)
            {
                render.Write("Przypuszczalna masa płodu: ");
                string masa_out = "";
                
                // The Shepard weight, bit 1, never needs a separator. Each later formula adds ", "
                // only when Empty reports earlier text in masa_out.
                if ((masa_rodz | 1) == masa_rodz) masa_out += "(Shepard) " + GetString(MASA_SHEPARD_KEY) + "\u00A0g";
                if ((masa_rodz | 2) == masa_rodz) { if (!Empty(masa_out)) masa_out += ", "; masa_out += "(Campbell) " + GetString(MASA_CAMPBELL_KEY) + "\u00A0g"; }
                if ((masa_rodz | 4) == masa_rodz) { if (!Empty(masa_out)) masa_out += ", "; masa_out += "(Hadlock 1) " + GetString(MASA_HADLOCK1_KEY) + "\u00A0g"; }
                if ((masa_rodz | 8) == masa_rodz) { if (!Empty(masa_out)) masa_out += ", "; masa_out += "(Hadlock 2) " + GetString(MASA_HADLOCK2_KEY) + "\u00A0g"; }
                if ((masa_rodz | 16) == masa_rodz) { if (!Empty(masa_out)) masa_out += ", "; masa_out += "(Hadlock 3) " + GetString(MASA_HADLOCK3_KEY) + "\u00A0g"; }
                
                render.Write(masa_out);
                render.Write(", ");
            }

            // Wielkość płodu
            render.Write("Wielkość płodu: ");
            // Codes 1 to 3 pick the fetal size text. Any other code leaves "Wielkość płodu: ."
            // with no description.
            switch (GetInt(WIELKOSC_KEY))
            {
                case 1: render.Write("AGA - zgodna z wiekiem ciążowym"); break;
                case 2:
                    render.Write("SGA ");
                    // Only code 1 prints "symetryczna"; every other value of SGA_KEY prints
                    // "niesymetryczna".
                    if (GetInt(SGA_KEY) == 1) render.Write("symetryczna");
                    else render.Write("niesymetryczna");
                    break;
                case 3: render.Write("LGA -makrosomia"); break;
            }
            render.Write(".");
            render.NewLine();
            // This ends the indented biometry block that started after the three-space indent.
            render.ResetMargin();

            // --- ANAT Section ---
            render.Font(Render.DefaultBoldFont);
            render.Write("Anatomia płodu: ");
            render.Font(Render.DefaultFont);
            render.NewLine();
            render.Write("   ");
            // The anatomy block is indented the same way and stays inside this margin until the
            // margin reset after the neck.
            render.SetMargin();

            render.Font(Render.DefaultBoldFont);
            render.Write("Czaszka: ");
            render.Font(Render.DefaultFont);

            // Code 1 is normal and code 2 is an underlined abnormal finding. Code 3 is handled
            // below. Any other value writes no verdict but still prints the details.
            int czaszka = GetInt(ANAT_CZASZKA_RADIO1);
            if (czaszka == 1)
            {
                render.Write("prawidłowa. ");
            }
            else if (czaszka == 2)
            {
                render.Font(Render.DefaultUnderlineFont);
                render.Write("nieprawidłowa. ");
                render.Font(Render.DefaultFont);
            }

            // "Not visualised" (code 3) skips size, shape, continuity and density. Every other
            // code prints them.
            if (czaszka == 3)
            {
                render.Write("nie uwidoczniono. ");
            }
            else
            {
                // The skull size is printed as its stored string with " mm". It is left out when
                // the field is empty.
                if (!EmptyVal(CZASZKA_ROZMIAR_KEY))
                {
                    render.Write("Rozmiar: ");
                    render.Write(GetString(CZASZKA_ROZMIAR_KEY) + " mm. ");
                }

                render.Write("Kształt: ");
                // Shape codes 1 to 4 print a description after "Kształt: ". Other values leave the
                // label with nothing after it.
                switch (GetInt(ANAT_CZASZKA_RADIO2))
                {
                    case 1: render.Write("prawidłowy (owalny). "); break;
                    case 2: render.Write("'cytryna'. "); break;
                    case 3: render.Write("'truskawka'. "); break;
                    case 4: render.Write("'liść koniczyny'. "); break;
                }

                // ANAT_CZASZKA_CHECK holds flags: 2 for bone defects and 1 for brain structures
                // outside the skull. Both are printed underlined, bone defects first.
                int cz_check = GetInt(ANAT_CZASZKA_CHECK);
                if ((cz_check & 2) == 2)
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("Występują defekty kostne. ");
                    render.Font(Render.DefaultFont);
                }
                if ((cz_check & 1) == 1)
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("Występują widoczne na zewnątrz struktury mózgowe. ");
                    render.Font(Render.DefaultFont);
                }
                // The normal-continuity sentence appears only when no flag is set. A value with
                // other bits, such as 4, prints no continuity text at all.
                if (cz_check == 0)
                {
                    render.Write("Ciągłość kości:  prawidłowa. ");
                }

                render.Write("Gęstość mineralna kości: ");
                // Density codes 1 and 2 are described. Other values leave the label alone.
                switch (GetInt(ANAT_CZASZKA_RADIO3))
                {
                    case 1: render.Write("prawidłowa. "); break;
                    case 2: render.Write("niejednolita. "); break;
                }
            }
            render.NewLine();

            render.Font(Render.DefaultBoldFont);
            render.Write("Ośrodkowy układ nerwowy: ");
            render.Font(Render.DefaultFont);
            render.NewLine();

            // Each writeRadioTxt call gets a radio key, a free-text key, a label and the normal
            // and abnormal wording. The returned Render replaces render, so later writes go to it.
            render = writeRadioTxt(render, ANAT_NERW_RADIO1, ANAT_NERW_TXT1, "Komory boczne mózgu", "prawidłowej szerokości", "nieprawidłowe");
            render = writeRadioTxt(render, ANAT_NERW_RADIO2, ANAT_NERW_TXT2, "Jama przegrody przeźroczystej", "prawidłowa", "nieprawidłowa");
            render = writeRadioTxt(render, ANAT_NERW_RADIO3, ANAT_NERW_TXT3, "Sierp mózgu", "prawidłowy", "nieprawidłowy");
            render = writeRadioTxt(render, ANAT_NERW_RADIO4, ANAT_NERW_TXT4, "Wzgórze", "prawidłowe", "nieprawidłowe");

            // When the banana-sign flag is set, the abnormal wording for the cerebellum gets the
            // bracketed sign appended.
            string m_banana = "nieprawidłowy";
            if (GetBool(ANAT_NERW_BANAN)) m_banana += " (objaw banana)";
            render = writeRadioTxt(render, ANAT_NERW_RADIO5, ANAT_NERW_TXT5, "Móźdżek", "prawidłowy", m_banana);

            render = writeRadioTxt(render, ANAT_NERW_RADIO6, ANAT_NERW_TXT6, "Zbiornik wielki", "prawidłowy", "nieprawidłowy");
            render.NewLine();

            render.Font(Render.DefaultBoldFont);
            render.Write("Twarz: ");
            render.Font(Render.DefaultFont);
            render.NewLine();

            // The face items print in the order of these calls, which is not the numeric order of
            // their keys.
            render = writeRadioTxt(render, ANAT_TWARZ_RADIO1, ANAT_TWARZ_TXT1, "Oczodoły", "prawidłowe", "nieprawidłowe");
            render = writeRadioTxt(render, ANAT_TWARZ_RADIO2, ANAT_TWARZ_TXT2, "Profil twarzy", "prawidłowy", "nieprawidłowy");
            render = writeRadioTxt(render, ANAT_TWARZ_RADIO6, ANAT_TWARZ_TXT6, "Kość nosowa", "prawidłowa", "nieprawidłowa");
            render = writeRadioTxt(render, ANAT_TWARZ_RADIO4, ANAT_TWARZ_TXT4, "Ciągłość górnej wargi", "prawidłowa", "nieprawidłowa");
            render = writeRadioTxt(render, ANAT_TWARZ_RADIO5, ANAT_TWARZ_TXT5, "Podniebienie twarde", "prawidłowe", "nieprawidłowe");
            render.NewLine();

            render.Font(Render.DefaultBoldFont);
            render.Write("Klatka piersiowa: ");
            render.Font(Render.DefaultFont);
            render.NewLine();

            // The chest shape and ribs use the shared radio helper. The lungs are built by hand
            // below because they use a bitmask.
            render = writeRadioTxt(render, ANAT_PIERS_RADIO1, ANAT_PIERS_TXT1, "Kształt", "regularny", "nieregularny");
            render = writeRadioTxt(render, ANAT_PIERS_RADIO2, ANAT_PIERS_TXT2, "Żebra", "prawidłowe", "nieprawidłowe");

            render.Write("Płuca: ");
            // Bits 1, 2, 4, 8 and 16 are separate underlined lung findings, and 32 means not
            // visualised. A mask of 0 prints "prawidłowe".
            int mask = GetInt(ANAT_PIERS_CHECK); 
            if (mask == 0)
            {
                render.Write("prawidłowe");
            }
            bool pluca_written = false;
            // Bit 32 overrides all the other bits: with it set, only "nie uwidoczniono" is
            // written, whatever else the mask holds.
            if ((mask & 32) == 32) // Nie uwidoczniono
            {
                pluca_written = true;
                render.Font(Render.DefaultFont);
                render.Write("nie uwidoczniono");
            }
            else
            {
                // pluca_written puts ", " before every finding except the first. Example: mask 5
                // prints "niejednolita echogenność, ze zbiornikami płynowymi".
                if ((mask & 1) == 1)
                {
                    if (pluca_written) render.Write(", ");
                    pluca_written = true;
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("niejednolita echogenność");
                    render.Font(Render.DefaultFont);
                }
                if ((mask & 2) == 2)
                {
                    if (pluca_written) render.Write(", ");
                    pluca_written = true;
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("z masami patologicznymi");
                    render.Font(Render.DefaultFont);
                }
                if ((mask & 4) == 4)
                {
                    if (pluca_written) render.Write(", ");
                    pluca_written = true;
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("ze zbiornikami płynowymi");
                    render.Font(Render.DefaultFont);
                }
                if ((mask & 8) == 8)
                {
                    if (pluca_written) render.Write(", ");
                    pluca_written = true;
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("z przesunięciem śródpiersia");
                    render.Font(Render.DefaultFont);
                }
                if ((mask & 16) == 16)
                {
                    if (pluca_written) render.Write(", ");
                    pluca_written = true;
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("z nieprawidłową przeponą");
                    render.Font(Render.DefaultFont);
                }
            }
            // Free text is added after any findings and gets a leading comma only when a finding
            // or "nie uwidoczniono" was written.
            if (!EmptyVal(ANAT_PIERS_TXT3))
            {
                if (pluca_written) render.Write(", ");
                render.Write(GetString(ANAT_PIERS_TXT3));
            }
            // This full stop ends the lung sentence in every case, including the plain
            // "prawidłowe".
            render.Write(".");
            render.NewLine();

            render.Font(Render.DefaultBoldFont);
            render.Write("Jama brzuszna: ");
            render.NewLine();
            render.Font(Render.DefaultFont);

            render = writeRadioTxt(render, ANAT_BRZUCH_RADIO1, ANAT_BRZUCH_TXT1, "Położenie żołądka", "prawidłowe", "nieprawidłowe");
            render = writeRadioTxt(render, ANAT_BRZUCH_RADIO2, ANAT_BRZUCH_TXT2, "Kształt żołądka", "prawidłowy", "nieprawidłowy");
            render = writeRadioTxt(render, ANAT_BRZUCH_RADIO3, ANAT_BRZUCH_TXT3, "Jelita", "prawidłowe", "poszerzone");

            render.Write("Nerki: ");
            // Kidney code 1 means normal and code 3 means not visualised. Code 2 writes underlined
            // detail, and other values write only the label.
            switch (GetInt(ANAT_BRZUCH_RADIO4))
            {
                case 1:
                    render.Write("prawidłowe. ");
                    break;
                case 2:
                    render.Font(Render.DefaultUnderlineFont);
                    // The left and right pelvis dilations are printed separately, each only when
                    // its field has a value, formatted invariantly with " mm".
                    if (!EmptyVal(UKM_LN_KEY)) render.Write("poszerzenie układu kielichowo-miedniczkowego nerki lewej: " + GetDouble(UKM_LN_KEY).ToString(CultureInfo.InvariantCulture) + " mm, ");
                    if (!EmptyVal(UKM_PN_KEY)) render.Write("poszerzenie układu kielichowo-miedniczkowego nerki prawej: " + GetDouble(UKM_PN_KEY).ToString(CultureInfo.InvariantCulture) + " mm, ");
                    if (!EmptyVal(ANAT_BRZUCH_TXT4)) render.Write(GetString(ANAT_BRZUCH_TXT4) + ". ");
                    // Generic "nieprawidłowe." appears only when code 2 has no dilation values and
                    // no free text, so the line never ends bare.
                    if (EmptyVal(ANAT_BRZUCH_TXT4) && EmptyVal(UKM_PN_KEY) && EmptyVal(UKM_LN_KEY)) render.Write("nieprawidłowe. ");
                    render.Font(Render.DefaultFont);
                    break;
                case 3:
                    render.Write("nie uwidoczniono. ");
                    break;
            }

            render = writeRadioTxt(render, ANAT_BRZUCH_RADIO5, ANAT_BRZUCH_TXT5, "Wielkość pęcherza moczowego", "prawidłowa", "poszerzona");
            render = writeRadioTxt(render, ANAT_BRZUCH_RADIO6, ANAT_BRZUCH_TXT6, "Kształt pęcherza moczowego", "prawidłowy", "nieprawidłowy");
            render = writeRadioTxt(render, ANAT_BRZUCH_RADIO6b, ANAT_BRZUCH_TXT6b, "Przyczep brzuszny pępowiny", "prawidłowy", "nieprawidłowy");

            // Abdominal Wall
            int brzuch_check = GetInt(ANAT_BRZUCH_CHECK);
            // Exactly 4 means the wall was not visualised. A value such as 5 is not treated that
            // way and goes to the next test.
            if (brzuch_check == 4)
            {
                render.Write("Zaburzenia ciągłości przedniej ściany brzucha: nie uwidoczniono. ");
            }
            else if (brzuch_check > 0 && brzuch_check < 4 || !EmptyVal(ANAT_BRZUCH_TXT7))
            {
                // Reached when the flags are 1 to 3 or free text exists, since && binds before ||.
                // A value above 4 is described only when the free text is present.
                render.Write("Zaburzenia ciągłości przedniej ściany brzucha: ");
                if ((brzuch_check & 1) == 1)
                {
                    // The gastroschisis text is not underlined, unlike the omphalocele text below.
                    render.Write("wytrzewienie (gastroschisis)");
                }
                if ((brzuch_check & 2) == 2)
                {
                    // The comma appears only when both bits are set. Example: 3 prints
                    // gastroschisis, then ", ", then the underlined omphalocele.
                    if ((brzuch_check & 1) == 1) { render.Write(", "); }
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("przepuklina pępowinowa (omphalocele)");
                    render.Font(Render.DefaultFont);
                }

                if (!EmptyVal(ANAT_BRZUCH_TXT7))
                {
                    // Free text gets a comma before it whenever the flags are positive. A value
                    // such as 4 with text also gets one, even though no finding was printed.
                    if (brzuch_check > 0) { render.Write(", "); }
                    render.Write(GetString(ANAT_BRZUCH_TXT7));
                }
                render.Write(". ");
            }

            // Codes 1 to 3 describe the cord vessels. Other values write nothing before the line
            // break.
            switch (GetInt(ANAT_BRZUCH_RADIO7))
            {
                case 1: render.Write("Pępowina dwunaczyniowa. "); break;
                case 2: render.Write("Pępowina trójnaczyniowa. "); break;
                case 3: render.Write("Naczyniowość pępowiny: nie uwidoczniono. "); break;
            }
            render.NewLine();

            render.Font(Render.DefaultBoldFont);
            render.Write("Układ kostny: ");
            render.Font(Render.DefaultFont);
            render.NewLine();

            render = writeRadioTxt(render, ANAT_KOSCI_RADIO1, ANAT_KOSCI_TXT1, "Defekty", "brak", "obecne");

            string dlonl = "";
            // The hand position becomes a suffix on the upper-limb labels. Codes other than 1 and
            // 2 leave the label unchanged.
            switch (GetInt(ANAT_DLONL)) { case 1: dlonl = " (dłoń otwarta)"; break; case 2: dlonl = " (dłoń zamknięta)"; break; }
            string dlonp = "";
            switch (GetInt(ANAT_DLONP)) { case 1: dlonp = " (dłoń otwarta)"; break; case 2: dlonp = " (dłoń zamknięta)"; break; }

            render = writeRadioTxt(render, ANAT_KOSCI_RADIOLG, ANAT_KOSCI_TXTLG, "Lewa kończyna górna" + dlonl, "prawidłowa", "nieprawidłowa");
            render = writeRadioTxt(render, ANAT_KOSCI_RADIOPG, ANAT_KOSCI_TXTPG, "Prawa kończyna górna" + dlonp, "prawidłowa", "nieprawidłowa");
            render = writeRadioTxt(render, ANAT_KOSCI_RADIOLD, ANAT_KOSCI_TXTLD, "Lewa kończyna dolna", "prawidłowa", "nieprawidłowa");
            render = writeRadioTxt(render, ANAT_KOSCI_RADIOPD, ANAT_KOSCI_TXTPD, "Prawa kończyna dolna", "prawidłowa", "nieprawidłowa");
            render.NewLine();

            render.Font(Render.DefaultBoldFont);
            render.Write("Szyja: ");
            render.Font(Render.DefaultFont);

            // A true SZYJA_UWID replaces the three neck items with "nie uwidoczniono.". Otherwise
            // they start on a new line.
            if (GetBool(SZYJA_UWID))
            {
                render.Write("nie uwidoczniono.");
            }
            else
            {
                render.NewLine();
                render = writeRadioTxt(render, ANAT_SZYJA_RADIO1, ANAT_SZYJA_TXT1, "Masy patologiczne", "brak", "obecne");
                render = writeRadioTxt(render, ANAT_SZYJA_RADIO2, ANAT_SZYJA_TXT2, "Przestrzenie płynowe", "brak", "obecne");
                render = writeRadioTxt(render, ANAT_SZYJA_RADIO3, ANAT_SZYJA_TXT3, "Uwypuklenia", "brak", "obecne");
            }
            // The margin is reset before the heart section, so the heart heading and its items are
            // not indented under the anatomy margin.
            render.ResetMargin();
            render.NewLine();

            // --- Serce ---
            render.Font(Render.DefaultBoldFont);
            render.Write("Serce: ");
            render.Font(Render.DefaultFont);
            render.NewLine();

            render = writeRadioTxt(render, SERCE_LOK_RADIO, SERCE_LOK_TXT, "Położenie", "prawidłowe", "nieprawidłowe");
            render = writeRadioTxt(render, SERCE_WIELK_RADIO, SERCE_WIELK_TXT, "Wielkość serca", "prawidłowa", "nieprawidłowa");

            render.Write("Oś serca: ");
            // The heart-axis value, when present, goes before the verdict and uses the INV format.
            if (!EmptyVal(OS_WART_KEY))
            {
                render.Write(GetDouble(OS_WART_KEY).ToString(INV));
                render.Write("\u00A0°, ");
            }
            // Only 1 is normal. Other values are underlined, and the optional comment is attached
            // with "- " and no space before it.
            if (GetInt(OS_KEY) == 1)
            {
                render.Write("prawidłowa");
            }
            else
            {
                render.Font(Render.DefaultUnderlineFont);
                render.Write("nieprawidłowa");
                render.Font(Render.DefaultFont);
                if (!EmptyVal(OS_NIEP_KEY))
                {
                    render.Write("- " + GetString(OS_NIEP_KEY));
                }
            }
            render.Write(". ");

            render = writeRadioTxt(render, SERCE_WYSIEK_RADIO, SERCE_WYSIEK_TXT, "Wysięk w osierdziu", "brak", "występuje");

            render.Write("Rytm serca: ");
            // The rhythm follows the heart-axis pattern: 1 is normal, anything else is underlined
            // with an optional comment.
            if (GetInt(SERCE_RYTM_RADIO) == 1)
            {
                render.Write("prawidłowy");
            }
            else
            {
                render.Font(Render.DefaultUnderlineFont);
                render.Write("nieprawidłowy");
                render.Font(Render.DefaultFont);
                if (!EmptyVal(SERCE_RYTM_TXT))
                {
                    render.Write("- " + GetString(SERCE_RYTM_TXT));
                }
            }
            render.Write(". ");

            // The four-chamber, three-vessel and three-vessel-trachea views use the shared radio
            // helper.
            render = writeRadioTxt(render, JAMA_KEY, JAMA_KOM, "Obraz 4 jam serca", "prawidłowy", "nieprawidłowy");
            render = writeRadioTxt(render, TRZY_NACZ_KEY, TRZY_NACZ_NIEP_KEY, "Obraz trzech naczyń (3 Vessel View)", "prawidłowy", "nieprawidłowy");
            render = writeRadioTxt(render, TRZY_NACZ3VT_KEY, TRZY_NACZ3VT_NIEP_KEY, "Obraz trzech naczyń  i tchawicy (3 Vessel and Trachea)", "prawidłowy", "nieprawidłowy");

            // ENABLED_DATA_KEY2 is a bitmask that chooses which outflow and vessel items are
            // printed. Example: 72 (64 + 8) prints LVOT and the HA/CA block only.
            int kkom_wyjsci = GetInt(ENABLED_DATA_KEY2);
            // x == (x | bit) holds exactly when the bit is set. The items print in the order of
            // these tests, not in bit order.
            if (kkom_wyjsci == (kkom_wyjsci | 64)) // LVOT
            {
                render.Write("Odpływ z lewej komory (LVOT): ");
                if (GetInt(LVOT_KEY) == 1)
                {
                    render.Write("prawidłowy");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieprawidłowy");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(LVOT_NIEP_KEY))
                    {
                        // The LVOT and RVOT comments are preceded by " - ", with a space, unlike
                        // the "- " used for the other items.
                        render.Write(" - " + GetString(LVOT_NIEP_KEY));
                    }
                }
                render.Write(". ");
            }

            // Bit 16 selects the RVOT item, which has the same shape as LVOT.
            if (kkom_wyjsci == (kkom_wyjsci | 16)) // RVOT
            {
                render.Write("Odpływ z prawej komory (RVOT): ");
                if (GetInt(RVOT_KEY) == 1)
                {
                    render.Write("prawidłowy");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieprawidłowy");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(RVOT_NIEP_KEY))
                    {
                        render.Write(" - " + GetString(RVOT_NIEP_KEY));
                    }
                }
                render.Write(". ");
            }

            // Bit 32 selects the vessel-crossing item. Any value other than 1 prints the
            // underlined "not visualised" form.
            if (kkom_wyjsci == (kkom_wyjsci | 32)) // KKOM
            {
                render.Write("Skrzyżowanie naczyń w górnym śródpiersiu: ");
                if (GetInt(SERCE_KRZYZ_RADIO) == 1)
                {
                    render.Write("uwidocznione");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieuwidocznione");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(SERCE_KRZYZ_TXT))
                    {
                        render.Write(" - " + GetString(SERCE_KRZYZ_TXT));
                    }
                }
                render.Write(". ");
            }

            // Bit 8 prints both HA and CA with "cm²" even when they are zero. The HA/CA ratio is
            // printed only when stored.
            if (kkom_wyjsci == (kkom_wyjsci | 8)) // St HA/CA
            {
                render.Write("HA: ");
                render.Write(GetDouble(HA_WART_KEY).ToString(INV));
                render.Write("\u00A0cm², ");

                render.Write("CA: ");
                render.Write(GetDouble(CA_WART_KEY).ToString(INV));
                render.Write("\u00A0cm², ");

                if (!EmptyVal(HACA_KEY))
                {
                    render.Write("HA/CA: " + GetString(HACA_KEY) + ", ");
                }

                // The HA/CA verdict uses HA_KEY: 1 is normal, anything else is underlined.
                if (GetInt(HA_KEY) == 1)
                {
                    render.Write("prawidłowy");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieprawidłowy");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(HA_NIEPR_KEY))
                    {
                        render.Write("- " + GetString(HA_NIEPR_KEY));
                    }
                }
                render.Write(". ");
            }

            // Bits 1, 2 and 4 select the aortic arch, the ductal arch and the venous return, each
            // with the same normal-or-underlined pattern.
            if (kkom_wyjsci == (kkom_wyjsci | 1)) // StR Ao
            {
                render.Write("Obraz łuku aorty: ");
                if (GetInt(LUKORTY_RADIO) == 1)
                {
                    render.Write("prawidłowy");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieprawidłowy");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(LUKORTY_KOM))
                    {
                        render.Write("- " + GetString(LUKORTY_KOM));
                    }
                }
                render.Write(". ");
            }

            if (kkom_wyjsci == (kkom_wyjsci | 2)) // StL Ao
            {
                render.Write("Obraz łuku przewodu tętniczego: ");
                if (GetInt(LUKTETN_RADIO) == 1)
                {
                    render.Write("prawidłowy");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieprawidłowy");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(LUKTETN_KOM))
                    {
                        render.Write("- " + GetString(LUKTETN_KOM));
                    }
                }
                render.Write(". ");
            }

            if (kkom_wyjsci == (kkom_wyjsci | 4)) // SVC/IVC
            {
                render.Write("Spływ żyl głównych do prawego przedsionka: ");
                if (GetInt(SPLYWZYL_RADIO) == 1)
                {
                    render.Write("prawidłowy");
                }
                else
                {
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write("nieprawidłowy");
                    render.Font(Render.DefaultFont);
                    if (!EmptyVal(SPLYWZYL_KOM))
                    {
                        render.Write("- " + GetString(SPLYWZYL_KOM));
                    }
                }
                render.Write(". ");
            }

            // Pathologies
            if (!GetBool(SERCE_WYBOR_KEY))
            {
                // The pathology list is written only while SERCE_WYBOR_KEY is false. Every entry
                // ends with ", " so the list can be trimmed once at the end.
                render.Write("Patologie serca: ");
                // An empty string from WriteCheckBoxMy means the entry is skipped. Otherwise its
                // returned text starts the entry.
                string VSD = render.WriteCheckBoxMy(GetString(SERCE_VSD_KEY));
                if (!VSD.Equals(""))
                {
                    string tmp_vsd = VSD + ", ";
                    // Text containing "nieocen" is written plainly, with no detail flags and no
                    // underline. Other text gets its details and is underlined.
                    if (tmp_vsd.IndexOf("nieocen") < 0)
                    {
                        int vsdcheck = GetInt(SERCE_VSDCHECK_KEY);
                        // VSD detail bits 1, 2 and 4 add the type and size words in that order,
                        // each ending in ", ".
                        if (vsdcheck == (vsdcheck | 1)) tmp_vsd += "okołobłoniasty, ";
                        if (vsdcheck == (vsdcheck | 2)) tmp_vsd += "mięśniowy, ";
                        if (vsdcheck == (vsdcheck | 4)) tmp_vsd += "'duży', ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_vsd);
                    // The font goes back to default after every entry. For the plain "nieocen"
                    // case this call simply repeats the current font.
                    render.Font(Render.DefaultFont);
                }

                string AVSD = render.WriteCheckBoxMy(GetString(SERCE_AVSD_KEY));
                if (!AVSD.Equals(""))
                {
                    string tmp_avsd = AVSD + ", ";
                    if (tmp_avsd.IndexOf("nieocen") < 0)
                    {
                        // AVSD radio code 1 means partial and 2 means complete. Other codes add no
                        // detail.
                        switch (GetInt(SERCE_AVSDRADIO_KEY))
                        {
                            case 1: tmp_avsd += "częściowy, "; break;
                            case 2: tmp_avsd += "całkowity, "; break;
                        }
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_avsd);
                    render.Font(Render.DefaultFont);
                }

                string _1KOMORA = render.WriteCheckBoxMy(GetString(SERCE_1KOMORA_KEY));
                if (!_1KOMORA.Equals(""))
                {
                    string tmp_1k = _1KOMORA + ", ";
                    if (tmp_1k.IndexOf("nieocen") < 0)
                    {
                        // Single-ventricle bits 1 and 2 add the inflow and mitral atresia details.
                        int komorachk = GetInt(SERCE_1KOMORACHECK_KEY);
                        if (komorachk == (komorachk | 1)) tmp_1k += "napływ z obu przesionków (double inflet), ";
                        if (komorachk == (komorachk | 2)) tmp_1k += "atrezja zastawki mitralnej, ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_1k);
                    render.Font(Render.DefaultFont);
                }

                string AS = render.WriteCheckBoxMy(GetString(SERCE_AS_KEY));
                if (!AS.Equals(""))
                {
                    string tmp_as = AS + ", ";
                    if (tmp_as.IndexOf("nieocen") < 0)
                    {
                        int ascheck = GetInt(SERCE_ASCHECK_KEY);
                        if (ascheck == (ascheck | 1)) tmp_as += "przerost mięśniówki lewej komory, ";
                        if (ascheck == (ascheck | 2)) tmp_as += "poszerzenie światła lewej komory, ";
                        if (ascheck == (ascheck | 4)) tmp_as += "obniżona kurczliwość lewej komory, ";
                        // Bit 8 adds the ascending aorta velocity only when a positive value is
                        // stored, so a set bit with 0 adds nothing.
                        if (ascheck == (ascheck | 8) && GetDouble(SERCE_ASDOUBLE_KEY) > 0.0)
                            tmp_as += "prędkość maksymalna w Ao wstępującej " + GetDouble(SERCE_ASDOUBLE_KEY).ToString(CultureInfo.InvariantCulture) + " m/s, ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_as);
                    render.Font(Render.DefaultFont);
                }

                string CoA = render.WriteCheckBoxMy(GetString(SERCE_CoA_KEY));
                if (!CoA.Equals(""))
                {
                    string tmp_coa = CoA + ", ";
                    if (tmp_coa.IndexOf("nieocen") < 0)
                    {
                        int coachk = GetInt(SERCE_CoACHECK_KEY);
                        // Bit 1 adds the coarctation level only with a positive value. Bits 2 and
                        // 4 add the disproportion notes.
                        if (coachk == (coachk | 1) && GetDouble(SERCE_CoADOUBLE_KEY) > 0.0)
                            tmp_coa += "zwężenie aorty na poziomie " + GetDouble(SERCE_CoADOUBLE_KEY).ToString(CultureInfo.InvariantCulture) + ", ";
                        if (coachk == (coachk | 2)) tmp_coa += "dysproporcja wielkości komór na korzyść prawej komory, ";
                        if (coachk == (coachk | 4)) tmp_coa += "dysproporcja obrazu trzech naczyń (aorta węższa od pnia płucnego), ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_coa);
                    render.Font(Render.DefaultFont);
                }

                string PRZERWANYLUK = render.WriteCheckBoxMy(GetString(SERCE_PRZERWANYLUK_KEY));
                if (!PRZERWANYLUK.Equals(""))
                {
                    string tmp_pl = PRZERWANYLUK + ", ";
                    if (tmp_pl.IndexOf("nieocen") < 0)
                    {
                        int plcheck = GetInt(SERCE_PRZERWANYLUKCHECK_KEY);
                        // The interrupted-arch details follow the coarctation pattern with their
                        // own keys.
                        if (plcheck == (plcheck | 1) && GetDouble(SERCE_PRZERWANYLUKDOUBLE_KEY) > 0.0)
                            tmp_pl += "brak kontynuacji aorty na poziomie " + GetDouble(SERCE_PRZERWANYLUKDOUBLE_KEY).ToString(CultureInfo.InvariantCulture) + ", ";
                        if (plcheck == (plcheck | 2)) tmp_pl += "dysproporcja wielkości komór na korzyść prawej komory, ";
                        if (plcheck == (plcheck | 4)) tmp_pl += "dysproporcja obrazu trzech naczyń (aorta węższa od pnia płucnego), ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_pl);
                    render.Font(Render.DefaultFont);
                }

                string HLHS = render.WriteCheckBoxMy(GetString(SERCE_HLHS_KEY));
                if (!HLHS.Equals(""))
                {
                    string tmp_hlhs = HLHS + ", ";
                    if (tmp_hlhs.IndexOf("nieocen") < 0)
                    {
                        int hlhschk = GetInt(SERCE_HLHSCHECK_KEY);
                        // The HLHS bits are tested in the order 2, 8, 4, 16, 32, 1, 64, 128, and
                        // the text follows that order, not the numeric one.
                        if (hlhschk == (hlhschk | 2)) tmp_hlhs += "przepływ lewo-prawy w zakresie otworu owalnego, ";
                        if (hlhschk == (hlhschk | 8)) tmp_hlhs += "dysproporcja wielkości komór na korzyść prawej komory, ";
                        if (hlhschk == (hlhschk | 4)) tmp_hlhs += "dysproporcja obrazu trzech naczyń (aorta węższa od pnia płucnego), ";
                        if (hlhschk == (hlhschk | 16)) tmp_hlhs += "brak napływu do lewej komory, ";
                        if (hlhschk == (hlhschk | 32)) tmp_hlhs += "aorta wstępująca napełniana wstecznie od strony przewodu tętniczego, ";
                        // Bit 1 adds tricuspid regurgitation. The jet velocity goes in brackets
                        // only when positive, and the ", " is added either way.
                        if (hlhschk == (hlhschk | 1)) {
                            tmp_hlhs += "niedomykalność zastawki trójdzielnej";
                            if (GetDouble(SERCE_HLHSDOUBLE_KEY) > 0.0)
                                tmp_hlhs += " (prędkość fali zwrotnej: " + GetDouble(SERCE_HLHSDOUBLE_KEY).ToString(CultureInfo.InvariantCulture) + "m/s)";
                            tmp_hlhs += ", ";
                        }
                        if (hlhschk == (hlhschk | 64)) {
                            // Any radio value other than 1, including 0, is reported as a
                            // restrictive foramen.
                            if (GetInt(SERCE_HLHSRADIOOWALNY_KEY) != 1) tmp_hlhs += "otwór owalny restrykcyjny, ";
                            else tmp_hlhs += "otwór owalny prawidłowy, ";
                        }
                        if (hlhschk == (hlhschk | 128)) {
                            // An abnormal pulmonary-vein flow adds its free text after a colon
                            // only when the field is filled.
                            if (GetInt(SERCE_HLHSRADIOPRZEPLYW_KEY) == 1) tmp_hlhs += "przepływ w żylach płucnych prawidłowy, ";
                            else {
                                tmp_hlhs += "przepływ w żylach płucnych nieprawidłowy";
                                if (!EmptyVal(SERCE_HLHSTEXTPRZEPLYW_KEY))
                                    tmp_hlhs += ": " + GetString(SERCE_HLHSTEXTPRZEPLYW_KEY);
                                tmp_hlhs += ", ";
                            }
                        }
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_hlhs);
                    render.Font(Render.DefaultFont);
                }

                string PS = render.WriteCheckBoxMy(GetString(SERCE_PS_KEY));
                if (!PS.Equals(""))
                {
                    string tmp_ps = PS + ", ";
                    if (tmp_ps.IndexOf("nieocen") < 0)
                    {
                        int pschk = GetInt(SERCE_PSCHECK_KEY);
                        // The PS bits are tested in the order 2, 4, 1, with the regurgitation
                        // velocity handled as in HLHS.
                        if (pschk == (pschk | 2)) tmp_ps += "dysproporcja wielkości komór na korzyść lewej komory, ";
                        if (pschk == (pschk | 4)) tmp_ps += "dysproporcja obrazu trzech naczyń (aorta szersza od pnia płucnego), ";
                        if (pschk == (pschk | 1)) {
                            tmp_ps += "niedomykalność zastawki trójdzielnej";
                            if (GetDouble(SERCE_PSDOUBLE_KEY) > 0.0)
                                tmp_ps += " (prędkość fali zwrotnej: " + GetDouble(SERCE_PSDOUBLE_KEY).ToString(CultureInfo.InvariantCulture) + "m/s)";
                            tmp_ps += ", ";
                        }
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_ps);
                    render.Font(Render.DefaultFont);
                }

                string EBSTEIN = render.WriteCheckBoxMy(GetString(SERCE_EBSTEIN_KEY));
                if (!EBSTEIN.Equals(""))
                {
                    string tmp_ebs = EBSTEIN + ", ";
                    if (tmp_ebs.IndexOf("nieocen") < 0)
                    {
                        // The Ebstein bits are tested in the order 2, 4, 1, again with an optional
                        // regurgitation velocity.
                        int ebschk = GetInt(SERCE_EBSTEINCHECK_KEY);
                        if (ebschk == (ebschk | 2)) tmp_ebs += "powiększony prawy przedsionek, ";
                        if (ebschk == (ebschk | 4)) tmp_ebs += "powiększona sylwetka serca, ";
                        if (ebschk == (ebschk | 1)) {
                            tmp_ebs += "niedomykalność zastawki trójdzielnej";
                            if (GetDouble(SERCE_EBSTEINDOUBLE_KEY) > 0.0)
                                tmp_ebs += " (prędkość fali zwrotnej: " + GetDouble(SERCE_EBSTEINDOUBLE_KEY).ToString(CultureInfo.InvariantCulture) + "m/s)";
                            tmp_ebs += ", ";
                        }
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_ebs);
                    render.Font(Render.DefaultFont);
                }

                string TGA = render.WriteCheckBoxMy(GetString(SERCE_TGA_KEY));
                if (!TGA.Equals(""))
                {
                    string tmp_tga = TGA + ", ";
                    if (tmp_tga.IndexOf("nieocen") < 0)
                    {
                        // TGA has a single detail bit for parallel great vessels.
                        int tgachk = GetInt(SERCE_TGACHECK_KEY);
                        if (tgachk == (tgachk | 1)) tmp_tga += "równoległe odejście dużych naczyń (brak skrzyżowania aorty z pniem płucnym), ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_tga);
                    render.Font(Render.DefaultFont);
                }

                string TOF = render.WriteCheckBoxMy(GetString(SERCE_TOF_KEY));
                if (!TOF.Equals(""))
                {
                    string tmp_tof = TOF + ", ";
                    if (tmp_tof.IndexOf("nieocen") < 0)
                    {
                        // The TOF bits are tested in the order 4, 8, 1, 2, and that is the order
                        // in which the details appear.
                        int tofchk = GetInt(SERCE_TOFCHECK_KEY);
                        if (tofchk == (tofchk | 4)) tmp_tof += "ubytek przegrody międzykomorowej (VSD), ";
                        if (tofchk == (tofchk | 8)) tmp_tof += "aorta 'jeździec', ";
                        if (tofchk == (tofchk | 1)) tmp_tof += "wąski pień płucny, ";
                        if (tofchk == (tofchk | 2)) tmp_tof += "prawidłowe skrzyżowanie 'dużych' naczyń, ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_tof);
                    render.Font(Render.DefaultFont);
                }

                string DORV = render.WriteCheckBoxMy(GetString(SERCE_DORV_KEY));
                if (!DORV.Equals(""))
                {
                    string tmp_dorv = DORV + ", ";
                    if (tmp_dorv.IndexOf("nieocen") < 0)
                    {
                        // The DORV bits are tested in the order 4, 8, 1, 2 as well.
                        int dorvchk = GetInt(SERCE_DORVCHECK_KEY);
                        if (dorvchk == (dorvchk | 4)) tmp_dorv += "odejście obu 'dużych' naczyń z prawej komory, ";
                        if (dorvchk == (dorvchk | 8)) tmp_dorv += "ubytek przegrody międzykomorowej (VSD), ";
                        if (dorvchk == (dorvchk | 1)) tmp_dorv += "stenoza płucna, ";
                        if (dorvchk == (dorvchk | 2)) tmp_dorv += "koarktacja aorty, ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_dorv);
                    render.Font(Render.DefaultFont);
                }

                string TAC = render.WriteCheckBoxMy(GetString(SERCE_TAC_KEY));
                if (!TAC.Equals(""))
                {
                    string tmp_tac = TAC + ", ";
                    if (tmp_tac.IndexOf("nieocen") < 0)
                    {
                        // TAC has a single detail bit.
                        int tacchk = GetInt(SERCE_TACCHECK_KEY);
                        if (tacchk == (tacchk | 1)) tmp_tac += "odejście pnia tętniczego z nad przegrody międzyprzedsionkowej, ";
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_tac);
                    render.Font(Render.DefaultFont);
                }

                string HET = render.WriteCheckBoxMy(GetString(SERCE_HETEROTAKSJA_KEY));
                if (!HET.Equals(""))
                {
                    string tmp_het = HET + ", ";
                    if (tmp_het.IndexOf("nieocen") < 0)
                    {
                        int radio = GetInt(SERCE_HETEROTAKSJARADIO_KEY);
                        // Radio 1 selects right isomerism. Any other value, 0 included, takes the
                        // left isomerism branch.
                        if (radio == 1)
                        {
                            tmp_het += "izomeryzm prawostronny (asplenia)";
                            if (!EmptyVal(SERCE_HETEROTAKSJATEXTASPLENIA_KEYIZO))
                            {
                                tmp_het += ": " + GetString(SERCE_HETEROTAKSJATEXTASPLENIA_KEYIZO);
                            }
                            tmp_het += ", ";

                            int chkAspl = GetInt(SERCE_HETEROTAKSJACHECKASPLENIA_KEY);
                            // The heart description for right isomerism needs both bit 1 and
                            // non-empty text.
                            if (chkAspl == (chkAspl | 1) && !EmptyVal(SERCE_HETEROTAKSJATEXTASPLENIA_KEY))
                            {
                                tmp_het += "serce: " + GetString(SERCE_HETEROTAKSJATEXTASPLENIA_KEY) + ", ";
                            }
                        }
                        else
                        {
                            tmp_het += "izomeryzm lewostronny (polisplenia)";
                            if (!EmptyVal(SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEYIZO))
                            {
                                tmp_het += ": " + GetString(SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEYIZO);
                            }
                            tmp_het += ", ";

                            int chkPolySpl = GetInt(SERCE_HETEROTAKSJACHECKPOLISPLENIA_KEY);
                            // For left isomerism, bit 128 with text adds the heart description
                            // first. The other bits follow in the order 64, 1, 2, 4, 16, 8, 32.
                            if (chkPolySpl == (chkPolySpl | 128) && !EmptyVal(SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEY))
                            {
                                tmp_het += "serce: " + GetString(SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEY) + ", ";
                            }
                            if (chkPolySpl == (chkPolySpl | 64)) { tmp_het += "aorta położona centralnie, "; }
                            if (chkPolySpl == (chkPolySpl | 1)) { tmp_het += "żołądek i wątroba po lewej stronie, "; }
                            if (chkPolySpl == (chkPolySpl | 2)) { tmp_het += "żołądek i wątroba po prawej stronie, "; }
                            if (chkPolySpl == (chkPolySpl | 4)) { tmp_het += "żyła główna górna dodatkowa, "; }
                            if (chkPolySpl == (chkPolySpl | 16))
                            {
                                tmp_het += "blok przedsionkowo-komorowy ";
                                // The block degree comes from a radio with codes 1 to 3. Other
                                // codes leave "blok przedsionkowo-komorowy " with no degree.
                                int polyBlok = GetInt(SERCE_HETEROTAKSJARADIOBLOK_KEY);
                                if (polyBlok == 1) tmp_het += "1 stopnia, ";
                                if (polyBlok == 2) tmp_het += "2 stopnia, ";
                                if (polyBlok == 3) tmp_het += "3 stopnia, ";
                            }
                            if (chkPolySpl == (chkPolySpl | 8)) { tmp_het += "'przerwanie' ciągłości żyły głównej dolnej, "; }
                            if (chkPolySpl == (chkPolySpl | 32)) { tmp_het += "żyła nieparzysta poszerzona, przebiega grzbietowo od aorty, "; }
                        }
                        render.Font(Render.DefaultUnderlineFont);
                    }
                    render.Write(tmp_het);
                    render.Font(Render.DefaultFont);
                }

                string ECTO = render.WriteCheckBoxMy(GetString(SERCE_EKTOPIACORDIS_KEY));
                if (!ECTO.Equals(""))
                {
                    string tmp_ecto = ECTO + ", ";
                    // These last four entries skip the "nieocen" test and are always written
                    // underlined when present.
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write(tmp_ecto);
                    render.Font(Render.DefaultFont);
                }

                string GUZ = render.WriteCheckBoxMy(GetString(SERCE_GUZ_KEY));
                if (!GUZ.Equals(""))
                {
                    string tmp_guz = GUZ + ", ";
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write(tmp_guz);
                    render.Font(Render.DefaultFont);
                }

                string HYPER = render.WriteCheckBoxMy(GetString(SERCE_OGNISKOHIPERECHOGENICZNE_KEY));
                if (!HYPER.Equals(""))
                {
                    string tmp_hyper = HYPER + ", ";
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write(tmp_hyper);
                    render.Font(Render.DefaultFont);
                }

                string INNE = render.WriteCheckBoxMy(GetString(SERCE_INNE_KEY));
                if (!INNE.Equals(""))
                {
                    string tmp_inne = INNE + ", ";
                    render.Font(Render.DefaultUnderlineFont);
                    render.Write(tmp_inne);
                    render.Font(Render.DefaultFont);
                }

                // This runs once, after every entry has added its trailing ", ", and before the
                // summary word and the closing ". ".
                render.deleteLastEmptyComma();

                // "prawidłowe" is written only when isChecked is false for all eighteen pathology
                // keys listed above. That test is separate from the empty-string checks used for
                // the entries.
                if (!CheckBoxMy.isChecked(GetString(SERCE_1KOMORA_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_AS_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_AVSD_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_CoA_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_DORV_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_EBSTEIN_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_EKTOPIACORDIS_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_GUZ_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_HETEROTAKSJA_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_HLHS_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_INNE_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_OGNISKOHIPERECHOGENICZNE_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_PRZERWANYLUK_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_PS_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_TAC_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_TGA_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_TOF_KEY)) &&
                    !CheckBoxMy.isChecked(GetString(SERCE_VSD_KEY)))
                {
                    render.Write("prawidłowe");
                }
                // The full stop is written whether or not any pathology was listed.
                render.Write(". ");
            }

            // This reset comes after the heart text and leaves no margin set on the Render handed
            // back to the caller.
            render.ResetMargin();
            
            // The same Render that the last writeRadioTxt call returned is passed back to the
            // caller.
            return render;
        }
    }
}
