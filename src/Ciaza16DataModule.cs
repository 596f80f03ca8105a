/*
 * Holds the values of one pregnancy ultrasound exam in the base class's keyed store. It moves
 * those values between the form pages, the printed report and earlier exams of the same patient.
 * Initialize seeds every key with a default. GetData copies the state of the page control it is
 * given into the store, and SetData pushes the stored values back onto that page; per-fetus and
 * per-placenta values live in child DataLists. FillRender writes the report section by section and
 * then adds the ticked charts. For the BPD, AC, HC, FL, PEPOWINA_PI and weight charts it also
 * calls AdditionalDataToWykres, which loads earlier exams through LoadAdditionalData on first use
 * and caches their points in the extraPoints fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using Lormebex.Common;
using Lormebex.Printing;
using System.Linq;

namespace Lormebex.Ciaza.Ciaza16
{
	/// <summary>
	/// Every value lives under a string key through the inherited indexer. A new key therefore
	/// needs a default in Initialize, a read in GetData and a write in SetData, and, if it is
	/// printed, a line in FillRender.
	/// </summary>
	public class Ciaza16DataModule : CiazaDataModule
	{
		/// <summary>
		/// Free-text fields that FillRender hands to FunHelp.lastPagePrint at the end of the
		/// report. Initialize sets each to an empty string, and no page branch in GetData or
		/// SetData reads or writes them.
		/// </summary>
		public static readonly string INNE = "innerez";
		public static readonly string WNIOSKI = "wnioskibad";
		public static readonly string INNEMATERIALY = "innebad";
		public static readonly string LEKARZEKIER = "lekkier";
		public static readonly string LEKARZEKONS = "lekkons";



		/// <summary>
		/// Keys for uterus structure, cervix measurements and comments, and the examiner signature.
		/// PLODY_KEY holds a DataList of per-fetus PlodDataModule children rather than a plain
		/// value.
		/// </summary>
		public static string BUDOWA_KEY = "bud";
		public static string PLODY_KEY = "Plod16SB:plody";
		public static string DLUGOSC_KEY = "dlug";
		public static string SZEROKOSC_KEY = "szer";
		public static string KOMENTARZ_SZYJKI_KEY = "koment_szyj";
		public static string KOMENTARZ_KEY = "koment";
		public static string BADANIE_KEY = "badanie";

		/// <summary>
		/// One boolean flag per chart, set from Page5 checkboxes; FillRender draws a chart only
		/// when its flag is true. WAGA_WYKRES_RODZAJ_KEY instead holds a radio index from 1 to 5
		/// that picks the weight formula.
		/// </summary>
		public static string BPD_WYKRES_KEY = "bpd_wykres";
		public static string HC_WYKRES_KEY = "hc_wykres";
		public static string AC_WYKRES_KEY = "ac_wykres";
		public static string FL_WYKRES_KEY = "fl_wykres";
		public static string WAGA_WYKRES_KEY = "waga_wykres";
		public static string WAGA_WYKRES_RODZAJ_KEY = "waga_wykres_rodz";
		public static string PI_WYKRES_KEY = "pi_wykres";


		public static readonly string BUD_OBECNA_KEY = "bud_obecna";
		public static readonly string BUD_KOMENT_KEY = "bud_koment";
		/// <summary>
		/// Bit mask built from the Page4 checkboxes. Bit value 1 enables the cervix section of the
		/// report and bit value 2 the vessel flow section, so 3 prints both and 0 prints neither.
		/// </summary>
		public static readonly string ENABLED_DATA_KEY = "enabled_data";
		public static readonly string GLOWICATV_KEY = "glowicaT"; // 0 - TA, 1 - TV
		public static readonly string UKM_KEY = "ukm";
		/// <summary>
		/// The risk flag comes from Page4. The three PI flags below come from Page5 and draw the
		/// PRAWA, SRODKOWA and LEWA PI charts, which carry no history points.
		/// </summary>
		public static string RISK_WYKRES_KEY = "risk_wykres";
		public static string PI_SROD_WYKRES_KEY = "pi_sr_wykres";
		public static string PI_PRAWY_WYKRES_KEY = "pi_pr_wykres";
		public static string PI_LEWY_WYKRES_KEY = "pi_le_wykres";


		/// <summary>
		/// Placenta list of KosmowkaDataModule children, filled from SBPage1 and printed in the
		/// placenta line of the report.
		/// </summary>
		public static string LOZYSKA_KEY = "Kosmowka16SB:lozyska";

		/// <summary>
		/// AFI and MVP numbers with their on/off flags. The flags only decide whether FillRender
		/// prints the number. AFI_RODZAJ_KEY is an index into Strings.Ciaza16.AFI.
		/// </summary>
		public static string AFI_KEY = "afi";
		public static string AFI_OB_KEY = "afi_ob";
		public static string AFI_RODZAJ_KEY = "afi_rodz";
		public static string AFI_KOMENTARZ_KEY = "afi_kom";

		public static string MVP_KEY = "mvp_txt";
		public static string MVP_OB_KEY = "mvp";

		public Ciaza16DataModule() : base()
		{
			// Stores the module name in the inherited name field.
			name = "Ciaza16SonoBasic";
		}

		/// <summary>
		/// Fixed title of this exam type.
		/// </summary>
		public override string NazwaBadania()
		{
			return "Ciąża - 18-22, 28-32 tygodni";
		}

		public override void Initialize()
		{
			// The base defaults are set first, so any key set below replaces a base value of the
			// same name.
			base.Initialize();
			this[WNIOSKI] = "";
			this[INNEMATERIALY] = "";
			this[LEKARZEKONS] = "";
			this[LEKARZEKIER] = "";
			this[INNE] = "";
			this[BUDOWA_KEY] = true;
			// Both child lists are created as DataLists of their module type with 1 and this
			// module. FillRender walks them from index 1 to Count.
			this[PLODY_KEY] = new DataList(typeof(PlodDataModule), 1, this);
			this[DLUGOSC_KEY] = 0.0;
			this[SZEROKOSC_KEY] = 0.0;
			this[KOMENTARZ_SZYJKI_KEY] = "";
			// Default 1 is TV according to the key comment. FillRender prints "(głowica TV)" for 1
			// and the TA text for any other value.
			this[GLOWICATV_KEY] = 1;
			this[KOMENTARZ_KEY] = "";
			// The examiner defaults to the current user's signature, which is printed as the last
			// line of the report.
			this[BADANIE_KEY] = User.Current.Podpis;
			this[BPD_WYKRES_KEY] = false;
			this[HC_WYKRES_KEY] = false;
			this[AC_WYKRES_KEY] = false;
			this[FL_WYKRES_KEY] = false;
			this[WAGA_WYKRES_KEY] = false;
			// Weight formula 5 maps to MASA_HADLOCK3_KEY in FillRender and in
			// AdditionalDataToWykres.
			this[WAGA_WYKRES_RODZAJ_KEY] = 5;
			this[PI_WYKRES_KEY] = false;

			this[LOZYSKA_KEY] = new DataList(typeof(KosmowkaDataModule), 1, this);
			this[BUD_OBECNA_KEY] = false;
			this[BUD_KOMENT_KEY] = "";
			// 0 keeps both optional report sections off until Page4 sets bits in the mask.
			this[ENABLED_DATA_KEY] = 0;
			this[AFI_KEY] = 0.0;
			this[AFI_OB_KEY] = false;
			this[AFI_RODZAJ_KEY] = 1;
			this[AFI_KOMENTARZ_KEY] = "";
			this[MVP_KEY] = 0.0;
			this[MVP_OB_KEY] = false;
			this[UKM_KEY] = "";
			this[PI_PRAWY_WYKRES_KEY] = false;
			this[RISK_WYKRES_KEY] = false;
			this[PI_SROD_WYKRES_KEY] = false;
			this[PI_LEWY_WYKRES_KEY] = false;


		}

		public override void GetData(Control control)
		{
			// The base fields are read first. Then only the branch matching the concrete page type
			// runs, so a page of any other type changes nothing here beyond the base call.
			base.GetData(control);

			if ((control is Page1) || (control is PageSuma))
			{
				// Page1 and PageSuma share the extra-data handling in MainForm.GetDodDane.
				MainForm.GetDodDane(this, control);
			}
			else
			if (control is Page2)
			{
				Page2 page2 = (Page2)control;
				this[BUDOWA_KEY] = page2.PrawidlowaMacicaCheckBox.Checked;
				GetChildData(PLODY_KEY, control, page2.PlodSelector);
				this[BUD_OBECNA_KEY] = page2.MacicaCheckBox.Checked;
				this[BUD_KOMENT_KEY] = page2.MacicaKoment.Text;
			}
			else
			if (control is SBPage1)
			{
				SBPage1 page1 = (SBPage1)control;
				GetChildData(PLODY_KEY, control, page1.PlodSelector);
				// Placenta values are read from the Kosmowka1 sub-control with its own selector,
				// not from the page itself.
				GetChildData(LOZYSKA_KEY, page1.Kosmowka1, page1.KosmowkaSelector);
				// CIAZA_MNOGA is a base-class key. Here it is written from the page, but SetData
				// does not write it back to the page.
				this[CIAZA_MNOGA] = page1.CiazaMnoga;
			}
			else
			if (control is Page3a)
			{
				Page3a page3 = (Page3a)control;
				GetChildData(PLODY_KEY, control, page3.PlodSelector);
			}
			else
			if (control is Page4)
			{
				Page4 page = (Page4)control;
				this[DLUGOSC_KEY] = page.DlugoscSzyjki.DoubleValue;
				this[SZEROKOSC_KEY] = page.SzerokoscKanalu.DoubleValue;
				this[KOMENTARZ_SZYJKI_KEY] = page.KomentarzSzyjki.Text;
				this[KOMENTARZ_KEY] = page.Komentarz.Text;
				// The Page4 checkbox states are packed into the ENABLED_DATA_KEY bit mask that
				// FillRender tests with & 1 and & 2.
				this[ENABLED_DATA_KEY] = GetCheckBoxData(page);
				// Per-fetus flow values come from the PrzeplywyPlodu sub-control, which has its
				// own selector.
				GetChildData(PLODY_KEY, page.PrzeplywyPlodu, page.PrzeplywyPlodu.PrzeplywySelector);
				this[GLOWICATV_KEY] = GetRadioData(page.DlugoscSzyjkiGroup);
				this[UKM_KEY] = page.UKM.Text;
				this[RISK_WYKRES_KEY] = page.WykresRiskPoronCheck.Checked;
			}
			else
			if (control is Page5)
			{
				Page5 page = (Page5)control;
				this[BPD_WYKRES_KEY] = page.BPDCheckBox.Checked;
				this[HC_WYKRES_KEY] = page.HCCheckBox.Checked;
				this[AC_WYKRES_KEY] = page.ACCheckBox.Checked;
				this[FL_WYKRES_KEY] = page.FLCheckBox.Checked;
				this[WAGA_WYKRES_KEY] = page.WagaCheckBox.Checked;
				// Radio index 1 to 5 that picks the weight formula used by the weight chart.
				this[WAGA_WYKRES_RODZAJ_KEY] = GetRadioData(page.WagaPanel);
				this[PI_WYKRES_KEY] = page.PICheckBox.Checked;
				this[PI_PRAWY_WYKRES_KEY] = page.WykresPIPrawaCheck.Checked;
				this[PI_SROD_WYKRES_KEY] = page.WykresPISrCheck.Checked;
				this[PI_LEWY_WYKRES_KEY] = page.WykresPILewaCheck.Checked;
			}
			else
			if (control is PageAC2)
			{
				PageAC2 page = (PageAC2)control;
				GetChildData(PLODY_KEY, page, page.PlodSelector);
			}

			// This test stands outside the else chain above. For an SBPage1 it therefore runs
			// after the fetus and placenta values are read, and it adds the AFI and MVP fields.
			if (control is SBPage1)
			{
				SBPage1 page1 = (SBPage1)control;
				this[AFI_OB_KEY] = page1.AFICheck.Checked;
				this[AFI_KEY] = page1.AFI.DoubleValue;
				this[AFI_RODZAJ_KEY] = GetRadioData(page1.IloscPlynuGroup);
				this[AFI_KOMENTARZ_KEY] = page1.KomentarzIloscPlynu.Text;
				this[MVP_KEY] = page1.MVPValue.DoubleValue;
				this[MVP_OB_KEY] = page1.MVPCheck.Checked;

			}
		}

		public override void SetData(Control control)
		{
			// Mirrors GetData with the same page dispatch and keys, but values flow from the store
			// onto the controls.
			base.SetData(control);

			if ((control is Page1) || (control is PageSuma))
			{
				// The extra data of Page1 and PageSuma is restored by MainForm.SetDodDane, the
				// counterpart of GetDodDane.
				MainForm.SetDodDane(this, control);
			}
			else
			if (control is Page2)
			{
				Page2 page2 = (Page2)control;
				page2.PrawidlowaMacicaCheckBox.Checked = GetBool(BUDOWA_KEY);
				SetChildData(PLODY_KEY, control, page2.PlodSelector);
				page2.MacicaCheckBox.Checked = GetBool(BUD_OBECNA_KEY);
				page2.MacicaKoment.Text = GetString(BUD_KOMENT_KEY);
			}
			else
			if (control is SBPage1)
			{
				SBPage1 page1 = (SBPage1)control;
				SetChildData(PLODY_KEY, control, page1.PlodSelector);
				SetChildData(LOZYSKA_KEY, page1.Kosmowka1, page1.KosmowkaSelector);
			}
			else
			if (control is Page3a)
			{
				Page3a page3 = (Page3a)control;
				SetChildData(PLODY_KEY, control, page3.PlodSelector);
			}
			else
			if (control is Page4)
			{
				Page4 page = (Page4)control;
				// Doubles go back to the text boxes through ToString(INV), the same formatting
				// FillRender uses when it prints these values.
				page.DlugoscSzyjki.Text = GetDouble(DLUGOSC_KEY).ToString(INV);
				page.SzerokoscKanalu.Text = GetDouble(SZEROKOSC_KEY).ToString(INV);
				page.KomentarzSzyjki.Text = GetString(KOMENTARZ_SZYJKI_KEY);
				page.Komentarz.Text = GetString(KOMENTARZ_KEY);
				SetRadioData(GLOWICATV_KEY, page.DlugoscSzyjkiGroup);
				SetCheckBoxData(ENABLED_DATA_KEY, page);
				// Flow values are pushed into the same sub-control and selector they were read
				// from in GetData.
				SetChildData(PLODY_KEY, page.PrzeplywyPlodu, page.PrzeplywyPlodu.PrzeplywySelector);
				page.UKM.Text = GetString(UKM_KEY);
				page.WykresRiskPoronCheck.Checked = GetBool(RISK_WYKRES_KEY);
			}
			else
			if (control is Page5)
			{
				Page5 page = (Page5)control;
				page.BPDCheckBox.Checked = GetBool(BPD_WYKRES_KEY);
				page.HCCheckBox.Checked = GetBool(HC_WYKRES_KEY);
				page.ACCheckBox.Checked = GetBool(AC_WYKRES_KEY);
				page.FLCheckBox.Checked = GetBool(FL_WYKRES_KEY);
				page.WagaCheckBox.Checked = GetBool(WAGA_WYKRES_KEY);
				SetRadioData(WAGA_WYKRES_RODZAJ_KEY, page.WagaPanel);
				page.PICheckBox.Checked = GetBool(PI_WYKRES_KEY);
				page.WykresPIPrawaCheck.Checked = GetBool(PI_PRAWY_WYKRES_KEY);
				page.WykresPISrCheck.Checked = GetBool(PI_SROD_WYKRES_KEY);
				page.WykresPILewaCheck.Checked = GetBool(PI_LEWY_WYKRES_KEY);

			}
			else
			if (control is PageAC2)
			{
				PageAC2 page = (PageAC2)control;
				SetChildData(PLODY_KEY, page, page.PlodSelector);
			}

			// Runs after the SBPage1 branch of the chain, restoring the AFI and MVP controls.
			if (control is SBPage1)
			{
				SBPage1 page1 = (SBPage1)control;
				page1.AFICheck.Checked = GetBool(AFI_OB_KEY);
				page1.AFI.Text = GetDouble(AFI_KEY).ToString(INV);
				SetRadioData(AFI_RODZAJ_KEY, page1.IloscPlynuGroup);
				page1.KomentarzIloscPlynu.Text = GetString(AFI_KOMENTARZ_KEY);
				page1.MVPCheck.Checked = GetBool(MVP_OB_KEY);
				page1.MVPValue.Text = GetDouble(MVP_KEY).ToString(INV);

			}

		}

		public override Render FillRender(Render render)
		{
			// The base report content comes first. The sections follow in a fixed order: uterus,
			// fetuses, placentas, amniotic fluid, cervix, flows, UKM, comment, charts, closing
			// fields and examiner.
			render = base.FillRender(render);
			render.NewLine();

			// The uterus section prints only when its checkbox was ticked. The structure word then
			// follows BUDOWA_KEY, and a non-empty comment is appended after a comma.
			if (GetBool(BUD_OBECNA_KEY) == true)
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Ocena macicy: ");
				render.Font(Render.DefaultFont);
				render.Write("budowa ");
				bool prawidlowaBud = GetBool(BUDOWA_KEY);
				render.Write(prawidlowaBud ? "prawidłowa" : "nieprawidłowa");
				if (EmptyVal(BUD_KOMENT_KEY) == false)
				{
					render.Write(", " + GetString(BUD_KOMENT_KEY));
				}
				render.NewLine();
			}

			DataList plody = GetDataList(PLODY_KEY);
			// DataList indices run from 1 to Count here. Each fetus renders itself between
			// SetMargin and ResetMargin, so its lines are indented under the "Płód n." heading.
			for (int i = 1; i <= plody.Count; i++)
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Płód " + i + ".");
				render.Font(Render.DefaultFont);
				render.NewLine();
				render.Write("   ");
				render.SetMargin();
				render = plody[i].FillRender(render);
				render.ResetMargin();
				render.NewLine();
			}

			render.Font(Render.DefaultBoldFont);
			render.Write("Lokalizacja łożysk(a): ");
			render.Font(Render.DefaultFont);
			render.SetMargin();
			DataList list = GetDataList(LOZYSKA_KEY);
			for (int i = 1; i <= list.Count; i++)
			{
				// The per-placenta number appears only with two or more entries, so a single
				// placenta prints without a label.
				if (list.Count > 1)
				{
					render.Write("Łożysko " + i + ".");
				}
				render = list[i].FillRender(render);
			}
			render.ResetMargin();
			render.NewLine();

			// Bit mask from Page4 that gates the cervix and flow sections below.
			int ena = GetInt(ENABLED_DATA_KEY);

			render.Font(Render.DefaultBoldFont);
			render.Write("Ilość płynu owodniowego: ");
			render.Font(Render.DefaultFont);
			// AFI and MVP print only when their checkboxes were ticked. The fluid description from
			// Strings.Ciaza16.AFI is printed in every case, followed by the comment if there is
			// one.
			if (GetBool(AFI_OB_KEY) == true)
			{
				render.Write("AFI = " + GetDouble(AFI_KEY).ToString(INV) + "\u00a0cm, ");
			}
			if (GetBool(MVP_OB_KEY) == true)
			{
				render.Write("MVP = " + GetDouble(MVP_KEY).ToString(INV) + "\u00a0cm, ");
			}
			int rodzajPlynu = GetInt(AFI_RODZAJ_KEY);
			render.Write(Strings.GetString(rodzajPlynu, Strings.Ciaza16.AFI));
			render.NewLine();
			string c = GetString(AFI_KOMENTARZ_KEY);
			if (!Empty(c))
			{
				render.Write(c);
				render.NewLine();
			}

			// Bit 1 of the mask. For example, ena = 3 passes this test and the flow test below,
			// while ena = 2 passes only the flow test.
			if ((ena & 1) == 1)
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Ocena długości szyjki macicy ");
				render.Font(Render.DefaultFont);
				// 1 prints TV and any other value prints TA, matching the radio mapping noted at
				// GLOWICATV_KEY.
				if (GetInt(GLOWICATV_KEY) == 1)
					render.Write("(głowica TV): ");
				else
					render.Write("(głowica TA): ");
				render.Write("czynnościowa długość szyjki ");
				render.Write(GetDouble(DLUGOSC_KEY).ToString(INV) + "\u00a0mm, ");
				render.Write("szerokość kanału ");
				render.Write(GetDouble(SZEROKOSC_KEY).ToString(INV) + "\u00a0mm");
				string comment = GetString(KOMENTARZ_SZYJKI_KEY);
				if (!Empty(comment))
				{
					render.Write(", " + comment);
				}
				render.NewLine();
			}
			// For each fetus, a vessel group prints only when at least one of its values is
			// non-empty. Within a group, only the non-empty values are written.
			if ((ena & 2) == 2)
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Przepływy naczyniowe");
				render.Font(Render.DefaultFont);
				render.NewLine();
				render.Write("   ");
				render.SetMargin();
				// The loop reads the same PLODY_KEY list as the fetus section, cast to
				// PlodDataModule. Each fetus gets its own margin, reset after its last group.
				for (int p = 1; p <= plody.Count; p++)
				{
					PlodDataModule plod = (PlodDataModule)plody[p];
					render.Write("Płód " + p);
					render.SetMargin();
					// tętnica pępkowa
					if (!plod.EmptyAll(PlodDataModule.PEPOWINA_PI_KEY, PlodDataModule.PEPOWINA_SD_KEY, PlodDataModule.PEPOWINA_RI_KEY))
					{
						render.Write("Tętnica pępkowa: ");
						if (!plod.EmptyVal(PlodDataModule.PEPOWINA_PI_KEY))
							render.Write("PI: " + plod.GetDouble(PlodDataModule.PEPOWINA_PI_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						if (!plod.EmptyVal(PlodDataModule.PEPOWINA_SD_KEY))
							render.Write("S/D: " + plod.GetDouble(PlodDataModule.PEPOWINA_SD_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						if (!plod.EmptyVal(PlodDataModule.PEPOWINA_RI_KEY))
							render.Write("RI: " + plod.GetDouble(PlodDataModule.PEPOWINA_RI_KEY).ToString(CultureInfo.InvariantCulture) + " ");

						render.Write(". ");
					}
					// tętnica środkowa mózgu
					if (!plod.EmptyAll(PlodDataModule.SRODKOWA_PI_KEY, PlodDataModule.SRODKOWA_SD_KEY, PlodDataModule.SRODKOWA_RI_KEY))
					{
						render.Write("Tętnica środkowa mózgu: ");
						if (!plod.EmptyVal(PlodDataModule.SRODKOWA_PI_KEY))
							render.Write("PI: " + plod.GetDouble(PlodDataModule.SRODKOWA_PI_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						if (!plod.EmptyVal(PlodDataModule.SRODKOWA_SD_KEY))
							render.Write("S/D: " + plod.GetDouble(PlodDataModule.SRODKOWA_SD_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						if (!plod.EmptyVal(PlodDataModule.SRODKOWA_RI_KEY))
							render.Write("RI: " + plod.GetDouble(PlodDataModule.SRODKOWA_RI_KEY).ToString(CultureInfo.InvariantCulture) + " ");

						render.Write(". ");
					}
					// współczynniki mózgowo pepowinowe
					if (!plod.EmptyAll(PlodDataModule.CPP_KEY, PlodDataModule.CPR_KEY))
					{
						render.Write("Współczynniki mózgowo-pępowinowe: ");
						if (!plod.EmptyVal(PlodDataModule.CPP_KEY))
							render.Write("CPP: " + plod.GetString(PlodDataModule.CPP_KEY) + " ");
						if (!plod.EmptyVal(PlodDataModule.CPR_KEY))
							render.Write("CPR: " + plod.GetString(PlodDataModule.CPR_KEY));

						render.Write(". ");
					}
					// żyla pępkowa
					int pulsacje_zyla = (int)plod[PlodDataModule.ZYLA_KEY];
					if (plod.GetBool(PlodDataModule.ZYLA_PEPKOWA_CHECK))
					{
						render.Write("Żyła pępkowa: ");
						if (pulsacje_zyla == 1)
							render.Write("bez cech pulsacji");
						else
							render.Write("obecna pulsacja żylna");
						render.NewLine();
					}
					// tetnica maciczna prawa
					if (!plod.EmptyAll(PlodDataModule.PRAWA_PI_KEY, PlodDataModule.PRAWA_RI_KEY, PlodDataModule.PRAWA_SD_KEY))
					{
						render.Write("Tętnica maciczna prawa: ");
						// writeFala stays false unless at least one index was printed, so the
						// waveform text never follows a bare label. FALA value 2 prints the "bez
						// wcięcia" wording; any other value prints the "z wcięciem" wording.
						bool writeFala = false;
						if (!plod.EmptyVal(PlodDataModule.PRAWA_PI_KEY))
						{
							writeFala = true;
							render.Write("PI: " + plod.GetDouble(PlodDataModule.PRAWA_PI_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						}
						if (!plod.EmptyVal(PlodDataModule.PRAWA_SD_KEY))
						{
							writeFala = true;
							render.Write("S/D: " + plod.GetDouble(PlodDataModule.PRAWA_SD_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						}
						if (!plod.EmptyVal(PlodDataModule.PRAWA_RI_KEY))
						{
							writeFala = true;
							render.Write("RI: " + plod.GetDouble(PlodDataModule.PRAWA_RI_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						}

						if (writeFala)
						{
							if (plod.GetInt(PlodDataModule.FALA_PRAWA_KEY) == 2)
							{
								render.Write(", fala tętna bez wcięcia wczesno rozkurczowego");
							}
							else
							{
								render.Write(", fala tętna z wcięciem wczesno rozkurczowego");
							}
						}
						render.NewLine();
					}
					// tetnica maciczna lewa
					if (!plod.EmptyAll(PlodDataModule.LEWA_PI_KEY, PlodDataModule.LEWA_RI_KEY, PlodDataModule.LEWA_SD_KEY))
					{
						// Same logic as the right-side block, using the LEWA keys and
						// FALA_LEWA_KEY.
						bool writeFala = false;
						render.Write("Tętnica maciczna lewa: ");
						if (!plod.EmptyVal(PlodDataModule.LEWA_PI_KEY))
						{
							writeFala = true;
							render.Write("PI: " + plod.GetDouble(PlodDataModule.LEWA_PI_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						}
						if (!plod.EmptyVal(PlodDataModule.LEWA_SD_KEY))
						{
							writeFala = true;
							render.Write("S/D: " + plod.GetDouble(PlodDataModule.LEWA_SD_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						}
						if (!plod.EmptyVal(PlodDataModule.LEWA_RI_KEY))
						{
							writeFala = true;
							render.Write("RI: " + plod.GetDouble(PlodDataModule.LEWA_RI_KEY).ToString(CultureInfo.InvariantCulture) + " ");
						}

						if (writeFala)
						{
							if (plod.GetInt(PlodDataModule.FALA_LEWA_KEY) == 2)
							{
								render.Write(", fala tętna bez wcięcia wczesno rozkurczowego");
							}
							else
							{
								render.Write(", fala tętna z wcięciem wczesno rozkurczowego");
							}
						}
						render.NewLine();
					}
					// przewod zylny
					if (plod.GetBool(PlodDataModule.PSPD_FALA_CHECK))
					{
						render.Write("Przepływ w przewodzie żylnym: ");
						// Only values 1, 2 and 3 produce a description, and 2 and 3 are
						// underlined. Any other value prints nothing before the optional A-wave
						// speed and the closing period.
						int rodzaj_fali = plod.GetInt(PlodDataModule.PSPD_PRZEPLYW_KEY);
						if (rodzaj_fali == 1)
						{
							render.Write("Prawidłowa fala tętna żylnego");
						}
						if (rodzaj_fali == 3)
						{
							render.Font(Render.DefaultUnderlineFont);
							render.Write("Zerowa fala A");
							render.Font(Render.DefaultFont);
						}
						if (rodzaj_fali == 2)
						{
							render.Font(Render.DefaultUnderlineFont);
							render.Write("Ujemna fala A");
							render.Font(Render.DefaultFont);
						}
						if (!plod.EmptyVal(PlodDataModule.PSPD_FALAA_KEY))
						{
							render.Write(", Prędkość fali A: ");
							double a = plod.GetDouble(PlodDataModule.PSPD_FALAA_KEY);
							render.Write(a.ToString(CultureInfo.InvariantCulture) + "\u00a0cm/s");
						}
						render.Write(". ");
						if (!plod.EmptyVal(PlodDataModule.PSPD_KOMENT_KEY))
						{
							render.Write(plod.GetString(PlodDataModule.PSPD_KOMENT_KEY));
							render.Write(". ");
						}
					}
					// naczynia obwodowe
					if (plod.GetBool(PlodDataModule.NACZOBW_CHECK))
					{
						render.Write("Przepływy w naczyniach obwodowych: ");
						// 1 prints "prawidłowe". Any other value prints the underlined
						// "nieprawidłowe" followed by the comment when one exists.
						if (plod.GetInt(PlodDataModule.NACZOBW_RADIO) == 1)
						{
							render.Write("prawidłowe");
						}
						else
						{
							render.Font(Render.DefaultUnderlineFont);
							render.Write("nieprawidłowe");
							render.Font(Render.DefaultFont);
							render.Write(" - ");
							if (!plod.EmptyVal(PlodDataModule.NACZOBW_KOM))
							{
								render.Write(plod.GetString(PlodDataModule.NACZOBW_KOM));
							}
						}
						render.Write(". ");
					}
					render.ResetMargin();
					render.NewLine();
				}
				render.ResetMargin();

			}

			// The UKM line and the general comment below print only when their text is non-empty.
			if (EmptyVal(UKM_KEY) == false)
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Ocena UKM nerek ciężarnej: ");
				render.Font(Render.DefaultFont);
				render.Write(GetString(UKM_KEY));
				render.NewLine();
			}

			c = GetString(KOMENTARZ_KEY);
			if (!Empty(c))
			{
				render.Write(c);
				render.NewLine();
			}

			ArrayList wykresy = new ArrayList();

			Point wiek =FunHelp.getWeekDayFromTextPlus(GetString(CiazaDataModule.WIEK_CIAZOWY_KEY));
			// The Point holds weeks in X and days in Y. For example, X = 20 and Y = 3 gives 143
			// days.
			int wiek_dni = wiek.Y + wiek.X*7;

			// Integer division gives whole weeks plus a fraction: 143 / 7 = 20, and 3 / 7.0 ≈
			// 0.43, so wiek_cial ≈ 20.43. Every chart below uses this as the x coordinate of the
			// current values.
			double wiek_cial = wiek_dni / 7 + (wiek_dni % 7) / 7.0;

			if (GetBool(BPD_WYKRES_KEY))
			{
				// Each growth chart gets the current fetus values at wiek_cial, then earlier exams
				// of the same pregnancy through AdditionalDataToWykres. It is then drawn with Druk
				// and queued for layout. DANE_OSOBOWE_KEY and NUMER_CIAZY are cast directly, so
				// they must hold a DaneOsoboweDataModule and an int.
				Wykresy.Wykres ww = new Wykresy.BPDWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.BPD_KEY, "Płód");

				DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
				int numCiazy = (int)this[NUMER_CIAZY];
				AdditionalDataToWykres(ww, dane.ID, numCiazy, PlodDataModule.BPD_KEY, -1);

				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(AC_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.ACWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.AC_KEY, "Płód");

				DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
				int numCiazy = (int)this[NUMER_CIAZY];
				AdditionalDataToWykres(ww, dane.ID, numCiazy, PlodDataModule.AC_KEY, -1);

				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(HC_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.HCWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.HC_KEY, "Płód");

				DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
				int numCiazy = (int)this[NUMER_CIAZY];
				AdditionalDataToWykres(ww, dane.ID, numCiazy, PlodDataModule.HC_KEY, -1);

				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(FL_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.FLWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.FL_KEY, "Płód");

				DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
				int numCiazy = (int)this[NUMER_CIAZY];
				AdditionalDataToWykres(ww, dane.ID, numCiazy, PlodDataModule.FL_KEY, -1);

				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(WAGA_WYKRES_KEY))
			{
				Wykresy.Wykres ww;
				// Exactly two fetuses use Waga2Wykres. Any other count, including zero or three or
				// more, falls back to Waga1Wykres.
				if (plody.Count == 1)
				{
					ww = new Wykresy.Waga1Wykres(0.5, 0.25);
				}
				else
				if (plody.Count == 2)
				{
					ww = new Wykresy.Waga2Wykres(0.5, 0.25);
				}
				else
				{
					ww = new Wykresy.Waga1Wykres(0.5, 0.25);
				}

				// The radio index picks both the weight key and a title suffix; for example, 3
				// selects MASA_HADLOCK1_KEY and appends " (Hadlock 1)".
				int wykres_waga1 = (int)this[WAGA_WYKRES_RODZAJ_KEY];
				string waga_key = "";
				if (wykres_waga1 == 1)
				{
					waga_key = PlodDataModule.MASA_SHEPARD_KEY;
					ww.Tytul = ww.Tytul + " (Shepard)";
				}
				if (wykres_waga1 == 2)
				{
					waga_key = PlodDataModule.MASA_CAMPBELL_KEY;
					ww.Tytul = ww.Tytul + " (Campbell)";
				}
				if (wykres_waga1 == 3)
				{
					waga_key = PlodDataModule.MASA_HADLOCK1_KEY;
					ww.Tytul = ww.Tytul + " (Hadlock 1)";
				}
				if (wykres_waga1 == 4)
				{
					waga_key = PlodDataModule.MASA_HADLOCK2_KEY;
					ww.Tytul = ww.Tytul + " (Hadlock 2)";
				}
				if (wykres_waga1 == 5)
				{
					waga_key = PlodDataModule.MASA_HADLOCK3_KEY;
					ww.Tytul = ww.Tytul + " (Hadlock 3)";
				}

				plody.SetWykres(ww, wiek_cial, waga_key, "Płód");

				DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
				int numCiazy = (int)this[NUMER_CIAZY];
				// The key is passed empty because wykres_waga1 is passed as rodzajWaga, and
				// AdditionalDataToWykres picks the weight series from it.
				AdditionalDataToWykres(ww, dane.ID, numCiazy, "",wykres_waga1);

				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(PI_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.PIWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.PEPOWINA_PI_KEY, "Płód");

				DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
				int numCiazy = (int)this[NUMER_CIAZY];
				AdditionalDataToWykres(ww, dane.ID, numCiazy, PlodDataModule.PEPOWINA_PI_KEY, -1);

				ww.Druk();
				wykresy.Add(ww);
			}
			// The PRAWA, LEWA and SRODKOWA PI charts show only the current values;
			// AdditionalDataToWykres is not called for them.
			if (GetBool(PI_PRAWY_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.PIRWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.PRAWA_PI_KEY, "Płód");
				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(PI_LEWY_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.PILWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.LEWA_PI_KEY, "Płód");
				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(PI_SROD_WYKRES_KEY))
			{
				Wykresy.Wykres ww = new Wykresy.PISRWykres(0.5, 0.25);
				plody.SetWykres(ww, wiek_cial, PlodDataModule.SRODKOWA_PI_KEY, "Płód");
				ww.Druk();
				wykresy.Add(ww);
			}
			if (GetBool(RISK_WYKRES_KEY))
			{
				Wykresy.RiskWykres ww = new Wykresy.RiskWykres(0.5, 0.25);
				string wiek_ciazowy = this.GetString(CiazaDataModule.WIEK_CIAZOWY_KEY);
				// An empty gestational age skips the risk chart entirely.
				if (wiek_ciazowy.Equals("") == false)
				{
					// The week number is the text before " + ". For example, "21 + 3" gives 21 and
					// the miscarriage title, while "22 + 0" gives the preterm-birth title.
					if (Int32.Parse(wiek_ciazowy.Substring(0, wiek_ciazowy.IndexOf(" + "))) < 22)
					{
						ww.Tytul = "Ryzyko poronienia %/długość szyjki macicy (mm)";
					}
					else
					{
						ww.Tytul = "Ryzyko porodu przedwczesnego %/długość szyjki macicy (mm)";
					}

					// The chart ends up with a single point: the stored cervix length as x and the
					// risk that getVal computes for it as y.
					ww.ClearPoints();
					double a = GetDouble(DLUGOSC_KEY);
					double ryzyko = ww.getVal(a);
					ww.InsertPoint(new PointF((float)a, (float)ryzyko), "Ryzyko", 0);

					ww.Druk();
					wykresy.Add(ww);
				}
			}

			// Charts are laid out two per custom draw in the order they were added. For example,
			// five charts give the pairs (0,1), (2,3) and (4,null).
			for (int i = 0; i < wykresy.Count; i += 2)
			{
				Wykresy.Wykres wykres1 = (Wykresy.Wykres)wykresy[i];
				Wykresy.Wykres wykres2 = null;
				if (i + 1 < wykresy.Count)
				{
					wykres2 = (Wykresy.Wykres)wykresy[i + 1];
				}

				Wykresy.DwaWykresy dw = new Wykresy.DwaWykresy(wykres1, wykres2);
				render.Custom(new CustomDraw(dw.Draw));
			}

			// The closing free-text fields are printed by the shared helper, followed by a spacer
			// line and the examiner signature under a margin.
			render = FunHelp.lastPagePrint(render, GetString(INNEMATERIALY), GetString(LEKARZEKONS), GetString(WNIOSKI), GetString(INNE), GetString(LEKARZEKIER));
			render.NewLine();
			render.Write(" ");
			render.NewLine();
			render.Write("Badanie wykonał ");
			render.SetMargin();
			render.Write(GetString(BADANIE_KEY));
			render.ResetMargin();

			return render;
		}

		/// <summary>
		/// History caches filled by LoadAdditionalData, indexed by pregnancy number. Each non-null
		/// slot is a list, in exam-date order, of DictionaryEntry pairs: the key is the exam date
		/// and the value is a list of PointF, one per fetus in row-id order. They stay null until
		/// the first load, which AdditionalDataToWykres takes as the cue to load.
		/// </summary>
		public ArrayList extraPointsBPD;
		public ArrayList extraPointsAC;
		public ArrayList extraPointsHC;
		public ArrayList extraPointsPI;
		public ArrayList extraPointsPIL;
		public ArrayList extraPointsPIP;
		public ArrayList extraPointsPIS;
		public ArrayList extraPointsFL;
		public ArrayList extraPointsHadlock1;
		public ArrayList extraPointsHadlock2;
		public ArrayList extraPointsHadlock3;
		public ArrayList extraPointsShepard;
		public ArrayList extraPointsCampbell;

		public Hashtable crlnt = null;

		public override void LoadAdditionalData(DataManager manager)
		{
			DaneOsoboweDataModule dane = (DaneOsoboweDataModule)this[DANE_OSOBOWE_KEY];
			// A record that still has NEW_DATA_ID has no saved patient to look up, so the method
			// returns and the caches keep their current values.
			if (dane.ID == NEW_DATA_ID)
				return;

			int pacjentID = dane.ID;
			BadanieDataModule badanie = new BadanieDataModule();
			// Columns are read back by position: 0 is the exam id, 1 the pregnancy number, 2 the
			// OM date and 3 the exam date. Changing this order breaks the casts in the loop.
			string[] selectedColumns = new string[] { this.Name + ".id"
													  , this.Name + "." + NUMER_CIAZY
													  , this.Name + "." + OM_KEY 
													  , badanie.Name + "." + BadanieDataModule.DATA_BADANIA_KEY};
			string tables = this.Name + "," + badanie.Name;
			// Each join column is paired with the value at the same index. The patient reference
			// is matched to pacjentID, and the exam reference to the exam table's id, which
			// supplies the exam date.
			string[] joinColumns = new string[] { this.Name + "." + AbstractDataModule.ReferenceColumnName(MainDataModule.DANE_OSOBOWE_KEY)
												, this.Name + "." + AbstractDataModule.ReferenceColumnName(MainDataModule.BADANIE_TAB_KEY)};
			string[] values = new string[] { pacjentID.ToString()
											 , badanie.Name + ".id" };
			// Rows come ordered by exam date, so the entries appended for each pregnancy stay in
			// chronological order.
			string order = badanie.Name + "." + BadanieDataModule.DATA_BADANIA_KEY;
			ArrayList rows = manager.LoadRows(tables, selectedColumns, joinColumns, values, order);

			ArrayList fullBPDPoints = new ArrayList();
			ArrayList fullACPoints = new ArrayList();
			ArrayList fullHCPoints = new ArrayList();
			ArrayList fullPIPoints = new ArrayList();
			ArrayList fullPILPoints = new ArrayList();
			ArrayList fullPIPPoints = new ArrayList();
			ArrayList fullPISPoints = new ArrayList();
			ArrayList fullFLPoints = new ArrayList();
			ArrayList fullHadlock1Points = new ArrayList();
			ArrayList fullHadlock2Points = new ArrayList();
			ArrayList fullHadlock3Points = new ArrayList();
			ArrayList fullShepardPoints = new ArrayList();
			ArrayList fullCampbellPoints = new ArrayList();
		
			for (int i = 0; i < rows.Count; i++)
			{
				object[] row = (object[])rows[i];

				int badanieId = (int)row[0];
				int numerCiazy = (int)row[1];

				// All thirteen series are padded together with nulls until the pregnancy number is
				// a valid index. For example, numerCiazy 2 on empty lists adds three nulls, for
				// indices 0 to 2.
				while (fullBPDPoints.Count <= numerCiazy)
				{
					fullBPDPoints.Add(null);
					fullACPoints.Add(null);
					fullHCPoints.Add(null);
					fullPIPoints.Add(null);
					fullPILPoints.Add(null);
					fullPIPPoints.Add(null);
					fullPISPoints.Add(null);
					fullFLPoints.Add(null);
					fullHadlock1Points.Add(null);
					fullHadlock2Points.Add(null);
					fullHadlock3Points.Add(null);
					fullShepardPoints.Add(null);
					fullCampbellPoints.Add(null);
				}

				DateTime prawid_date = (DateTime)row[2];
			
				DateTime badanie_date = (DateTime)row[3];
				
				double prawid_cial = 0;

				// Days from the OM date to the exam date, turned into weeks the same way as
				// wiek_cial. For example, 150 days gives 21 + 3/7.0 ≈ 21.43.
				int prawid_dni = (badanie_date.Subtract(prawid_date)).Days;

				// A negative day count leaves the x coordinate at 0.
				if (prawid_dni >= 0)
				{
					prawid_cial = prawid_dni / 7 + (prawid_dni % 7) / 7.0;
				}

				// The exam being edited is skipped. FillRender already plots its current values
				// through SetWykres, so it would otherwise appear twice.
				if (badanieId != id)
				{
					ArrayList bpdPoints = new ArrayList();
					ArrayList hcPoints = new ArrayList();
					ArrayList acPoints = new ArrayList();
					ArrayList piPoints = new ArrayList();
					ArrayList pilPoints = new ArrayList();
					ArrayList flPoints = new ArrayList();
					ArrayList hadlock1Points = new ArrayList();
					ArrayList hadlock2Points = new ArrayList();
					ArrayList hadlock3Points = new ArrayList();
					ArrayList pipPoints = new ArrayList();
					ArrayList shepardPoints = new ArrayList();
					ArrayList campbellPoints = new ArrayList();
					ArrayList pisPoints = new ArrayList();

					string plodyTableName = ReferenceTableName(PLODY_KEY);
					// Fetus rows of one earlier exam, ordered by id, so the i-th point of each
					// series is labelled as fetus i+1. The first five columns are cast as doubles
					// and the five weight columns as strings.
					ArrayList plodRows = manager.LoadRows(plodyTableName, new string[] { PlodDataModule.BPD_KEY
																					   , PlodDataModule.HC_KEY
																					   , PlodDataModule.AC_KEY
																					   , PlodDataModule.PEPOWINA_PI_KEY
																					   , PlodDataModule.FL_KEY
																					   , PlodDataModule.MASA_HADLOCK1_KEY
																					   , PlodDataModule.MASA_HADLOCK2_KEY
																					   , PlodDataModule.MASA_HADLOCK3_KEY
																					   , PlodDataModule.MASA_SHEPARD_KEY
																					   , PlodDataModule.MASA_CAMPBELL_KEY}, new string[] { this.Name }, new string[] { badanieId.ToString() }, "id");
					for (int j = 0; j < plodRows.Count; j++)
					{
						object[] plodRow = (object[])plodRows[j];

						//BPD
						double val = (double)plodRow[0];
						bpdPoints.Add(new PointF((float)prawid_cial, (float)val));
						//HC
						val = (double)plodRow[1];
						hcPoints.Add(new PointF((float)prawid_cial, (float)val));
						//AC
						val = (double)plodRow[2];
						acPoints.Add(new PointF((float)prawid_cial, (float)val));
						//PI
						val = (double)plodRow[3];
						piPoints.Add(new PointF((float)prawid_cial, (float)val));
						//FL
						val = (double)plodRow[4];
						flPoints.Add(new PointF((float)prawid_cial, (float)val));
						//Hadlock 1
						string valStr = (string)plodRow[5];
						// A weight string that fails to parse leaves 0. The point is still added,
						// so every series keeps one point per fetus.
						double val2 = 0;
						try
						{
							val2 = double.Parse(valStr, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
						}
						hadlock1Points.Add(new PointF((float)prawid_cial, (float)val2));
						//Hadlock 2
						valStr = (string)plodRow[6];
						val2 = 0;
						try
						{
							val2 = double.Parse(valStr, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
						}
						hadlock2Points.Add(new PointF((float)prawid_cial, (float)val2));
						//Hadlock 3
						valStr = (string)plodRow[7];
						val2 = 0;
						try
						{
							val2 = double.Parse(valStr, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
						}
						hadlock3Points.Add(new PointF((float)prawid_cial, (float)val2));
						//Shepard
						valStr = (string)plodRow[8];
						val2 = 0;
						try
						{
							val2 = double.Parse(valStr, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
						}
						shepardPoints.Add(new PointF((float)prawid_cial, (float)val2));
						//Campbell
						valStr = (string)plodRow[9];
						val2 = 0;
						try
						{
							val2 = double.Parse(valStr, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
						}
						campbellPoints.Add(new PointF((float)prawid_cial, (float)val2));
					}


					// The LEWA, SRODKOWA and PRAWA PI values come from a second query. If it or
					// any cast fails, the catch skips the rest of this block while the other
					// series are still stored below.
					try
					{
						ArrayList piPlodRows = manager.LoadRows(plodyTableName, new string[] { PlodDataModule.LEWA_PI_KEY, PlodDataModule.SRODKOWA_PI_KEY, PlodDataModule.PRAWA_PI_KEY }, new string[] { this.Name }, new string[] { badanieId.ToString() }, "id");
						for (int j = 0; j < piPlodRows.Count; j++)
						{
							object[] plodRow = (object[])piPlodRows[j];
	
							// Column order is LEWA, SRODKOWA, PRAWA, feeding pil, pis and pip in
							// that order.
							double val = (double)plodRow[0];
							pilPoints.Add(new PointF((float)prawid_cial, (float)val));
							val = (double)plodRow[1];
							pisPoints.Add(new PointF((float)prawid_cial, (float)val));
							val = (double)plodRow[2];
							pipPoints.Add(new PointF((float)prawid_cial, (float)val));
						}

						ArrayList conv;
						// The slot for this pregnancy is created on first use, then gets one
						// date-to-points entry per earlier exam.
						conv = (ArrayList)fullPILPoints[numerCiazy];
						if (conv == null)
						{
							conv = new ArrayList();
							fullPILPoints[numerCiazy] = conv;
						}
						conv.Add(new DictionaryEntry(badanie_date, pilPoints));

						conv = (ArrayList)fullPISPoints[numerCiazy];
						if (conv == null)
						{
							conv = new ArrayList();
							fullPISPoints[numerCiazy] = conv;
						}
						conv.Add(new DictionaryEntry(badanie_date, pisPoints));

						conv = (ArrayList)fullPIPPoints[numerCiazy];
						if (conv == null)
						{
							conv = new ArrayList();
							fullPIPPoints[numerCiazy] = conv;
						}
						conv.Add(new DictionaryEntry(badanie_date, pipPoints));
					}
					catch
					{
					}

					// The remaining series follow the same pattern: create the pregnancy slot if
					// it is null, then append this exam's date with its per-fetus points.
					ArrayList pbbs = (ArrayList)fullBPDPoints[numerCiazy];
					if (pbbs == null)
					{
						pbbs = new ArrayList();
						fullBPDPoints[numerCiazy] = pbbs;
					}
					pbbs.Add(new DictionaryEntry(badanie_date, bpdPoints));

					ArrayList phcs = (ArrayList)fullHCPoints[numerCiazy];
					if (phcs == null)
					{
						phcs = new ArrayList();
						fullHCPoints[numerCiazy] = phcs;
					}
					phcs.Add(new DictionaryEntry(badanie_date, hcPoints));

					ArrayList pacs = (ArrayList)fullACPoints[numerCiazy];
					if (pacs == null)
					{
						pacs = new ArrayList();
						fullACPoints[numerCiazy] = pacs;
					}
					pacs.Add(new DictionaryEntry(badanie_date, acPoints));

					ArrayList fls = (ArrayList)fullFLPoints[numerCiazy];
					if (fls == null)
					{
						fls = new ArrayList();
						fullFLPoints[numerCiazy] = fls;
					}

					fls.Add(new DictionaryEntry(badanie_date, flPoints));
					ArrayList ppis = (ArrayList)fullPIPoints[numerCiazy];
					if (ppis == null)
					{
						ppis = new ArrayList();
						fullPIPoints[numerCiazy] = ppis;
					}

					ppis.Add(new DictionaryEntry(badanie_date, piPoints));
					ArrayList h1s = (ArrayList)fullHadlock1Points[numerCiazy];
					if (h1s == null)
					{
						h1s = new ArrayList();
						fullHadlock1Points[numerCiazy] = h1s;
					}

					h1s.Add(new DictionaryEntry(badanie_date, hadlock1Points));
					ArrayList h2s = (ArrayList)fullHadlock2Points[numerCiazy];
					if (h2s == null)
					{
						h2s = new ArrayList();
						fullHadlock2Points[numerCiazy] = h2s;
					}

					h2s.Add(new DictionaryEntry(badanie_date, hadlock2Points));
					ArrayList h3s = (ArrayList)fullHadlock3Points[numerCiazy];
					if (h3s == null)
					{
						h3s = new ArrayList();
						fullHadlock3Points[numerCiazy] = h3s;
					}

					h3s.Add(new DictionaryEntry(badanie_date, hadlock3Points));
					ArrayList shs = (ArrayList)fullShepardPoints[numerCiazy];
					if (shs == null)
					{
						shs = new ArrayList();
						fullShepardPoints[numerCiazy] = shs;
					}

					shs.Add(new DictionaryEntry(badanie_date, shepardPoints));
					ArrayList cs = (ArrayList)fullCampbellPoints[numerCiazy];
					if (cs == null)
					{
						cs = new ArrayList();
						fullCampbellPoints[numerCiazy] = cs;
					}

					cs.Add(new DictionaryEntry(badanie_date, campbellPoints));

				}
			}
			// The caches are replaced as a whole, so a second call rebuilds them from the database
			// instead of appending to old results.
			this.extraPointsBPD = fullBPDPoints;
			this.extraPointsAC = fullACPoints;
			this.extraPointsHC = fullHCPoints;
			this.extraPointsPI = fullPIPoints;
			this.extraPointsPIL = fullPILPoints;
			this.extraPointsPIP = fullPIPPoints;
			this.extraPointsPIS = fullPISPoints;
			this.extraPointsFL = fullFLPoints;
			this.extraPointsShepard = fullShepardPoints;
			this.extraPointsCampbell = fullCampbellPoints;
			this.extraPointsHadlock1 = fullHadlock1Points;
			this.extraPointsHadlock2 = fullHadlock2Points;
			this.extraPointsHadlock3 = fullHadlock3Points;
		}

		/// <summary>
		/// Fills the chart's ExtraPoints and ExtraPointsNames from the cached history of one
		/// pregnancy. The key picks the series. A rodzajWaga of 1 to 5 overrides both the key and
		/// the series with the matching weight formula, while -1 leaves the key in charge.
		/// </summary>
		public void AdditionalDataToWykres(Wykresy.Wykres wykres, int pacjentId, int numerCiazy, string key, int rodzajWaga)
		{
			ArrayList listOfPoints = null;
			if (key == PlodDataModule.BPD_KEY)
			{
				listOfPoints = this.extraPointsBPD;
			}
			if (key == PlodDataModule.FL_KEY)
			{
				listOfPoints = this.extraPointsFL;
			}
			if (key == PlodDataModule.AC_KEY)
			{
				listOfPoints = this.extraPointsAC;
			}
			if (key == PlodDataModule.HC_KEY)
			{
				listOfPoints = this.extraPointsHC;
			}
			if (key == PlodDataModule.PEPOWINA_PI_KEY)
			{
				listOfPoints = this.extraPointsPI;
			}
			if (key == PlodDataModule.LEWA_PI_KEY)
			{
				listOfPoints = this.extraPointsPIL;
			}
			if (key == PlodDataModule.PRAWA_PI_KEY)
			{
				listOfPoints = this.extraPointsPIP;
			}
			if (key == PlodDataModule.SRODKOWA_PI_KEY)
			{
				listOfPoints = this.extraPointsPIS;
			}
			if (rodzajWaga == 1)
			{
				key = PlodDataModule.MASA_SHEPARD_KEY;
				listOfPoints = this.extraPointsShepard;
			}
			if (rodzajWaga == 2)
			{
				key = PlodDataModule.MASA_CAMPBELL_KEY;
				listOfPoints = this.extraPointsCampbell;
			}
			if (rodzajWaga == 3)
			{
				key = PlodDataModule.MASA_HADLOCK1_KEY;
				listOfPoints = this.extraPointsHadlock1;
			}
			if (rodzajWaga == 4)
			{
				key = PlodDataModule.MASA_HADLOCK2_KEY;
				listOfPoints = this.extraPointsHadlock2;
			}
			if (rodzajWaga == 5)
			{
				key = PlodDataModule.MASA_HADLOCK3_KEY;
				listOfPoints = this.extraPointsHadlock3;
			}

			// The extra lists are reset before any early return, so a chart without history ends
			// up with empty lists rather than keeping earlier contents.
			wykres.ExtraPoints = new ArrayList();
			wykres.ExtraPointsNames = new ArrayList();

			// Nothing is loaded when the inherited data is null or the patient id is not positive.
			if (data == null || pacjentId <= 0)
				return;

			// A null series means the caches have not been filled. One load fills all of them, and
			// the key is looked up again; because of the rodzajWaga mapping above, this lookup
			// also covers the weight keys.
			if (listOfPoints == null)
			{
				LoadAdditionalData(DataManager.Instance);
				if (key == PlodDataModule.BPD_KEY)
				{
					listOfPoints = this.extraPointsBPD;
				}
				if (key == PlodDataModule.FL_KEY)
				{
					listOfPoints = this.extraPointsFL;
				}
				if (key == PlodDataModule.AC_KEY)
				{
					listOfPoints = this.extraPointsAC;
				}
				if (key == PlodDataModule.HC_KEY)
				{
					listOfPoints = this.extraPointsHC;
				}
				if (key == PlodDataModule.PEPOWINA_PI_KEY)
				{
					listOfPoints = this.extraPointsPI;
				}
				if (key == PlodDataModule.LEWA_PI_KEY)
				{
					listOfPoints = this.extraPointsPIL;
				}
				if (key == PlodDataModule.PRAWA_PI_KEY)
				{
					listOfPoints = this.extraPointsPIP;
				}
				if (key == PlodDataModule.SRODKOWA_PI_KEY)
				{
					listOfPoints = this.extraPointsPIS;
				}
				if (key == PlodDataModule.MASA_HADLOCK1_KEY)
				{
					listOfPoints = this.extraPointsHadlock1;
				}
				if (key == PlodDataModule.MASA_HADLOCK2_KEY)
				{
					listOfPoints = this.extraPointsHadlock2;
				}
				if (key == PlodDataModule.MASA_HADLOCK3_KEY)
				{
					listOfPoints = this.extraPointsHadlock3;
				}
				if (key == PlodDataModule.MASA_SHEPARD_KEY)
				{
					listOfPoints = this.extraPointsShepard;
				}
				if (key == PlodDataModule.MASA_CAMPBELL_KEY)
				{
					listOfPoints = this.extraPointsCampbell;
				}
			}


			// A pregnancy number at or past the padded length means no earlier exam of that
			// pregnancy was found.
			if (listOfPoints == null || numerCiazy >= listOfPoints.Count)
				return;

			if (listOfPoints[numerCiazy] != null)
			{
				ArrayList points = (ArrayList)listOfPoints[numerCiazy];

				ArrayList allPoints = new ArrayList();
				ArrayList allNames = new ArrayList();

				// Points are flattened in stored order. Each is named with the fetus number and
				// the exam's month and day in "Płód n[MM/dd]" form, so fetus 2 of an exam gives
				// "Płód 2[" plus that exam's MM/dd and "]".
				foreach (DictionaryEntry pair in points)
				{
					DateTime  date = (DateTime)pair.Key;
					ArrayList allPlodPoints = (ArrayList)pair.Value;
					for (int i = 0; i < allPlodPoints.Count; i++)
					{
						int p = i + 1;
						allPoints.Add(allPlodPoints[i]);
						allNames.Add("Płód " + p.ToString() + "[" + date.ToString("MM/dd", CultureInfo.InvariantCulture) + "]");

					}
				}

				wykres.ExtraPoints = allPoints;
				wykres.ExtraPointsNames = allNames;
			}
		}

	}
}
