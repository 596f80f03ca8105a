/*
 * Copies the answers on the ultrasound form pages into this module's keyed store, one branch per
 * page type, each control's value going under a fixed key. GetData takes one page at a time, so
 * the caller runs it once for each page to fill the whole store. Each branch writes only its own
 * page's keys, so a later call for another page keeps what earlier calls stored and a repeated
 * call for the same page overwrites its keys. On Page2 some method-selection panels also go to
 * FunHelp.saveCheckPaneltoDB, and each of those writes must follow the store write it reads back.
 */
using Lormebex.Printing;
using System.Windows.Forms;

namespace Lormebex.Ciaza.Ciaza16
{
	public partial class PlodDataModule : AbstractDataModule
	{
		/// <summary>
		/// Tests the control against each page type with separate if statements rather than
		/// else-if, so only the branch for the page's type runs. A control that matches no page
		/// type changes nothing in the store and throws nothing. The method returns nothing, and
		/// results are read later through the base indexer under the same keys.
		/// </summary>
		public override void GetData(Control control)
		{
			// Page2 carries the biometry, the gestational-age method choices, the weight estimates
			// and the head and abdomen shape data.
			if (control is Page2)
			{
				Page2 page2 = (Page2)control;
				// Numeric fields are stored through DoubleValue, while derived or free-form fields
				// later in this branch are stored as their raw Text.
				base[TCD_KEY] = page2.TCDSzerokosc.DoubleValue;
				// TCDPanel is read twice: GetCheckBoxData stores it under TCD_RODZAJ and
				// GetCheckBoxPanelData stores it under GA_TCD_CHECK. Only the second result is
				// passed on to the saved panel state below.
				base[TCD_RODZAJ] = GetCheckBoxData(page2.TCDPanel);
				base[GA_TCD_CHECK] = GetCheckBoxPanelData(page2.TCDPanel);
				// GetInt reads back the value just written under GA_TCD_CHECK, so each save call
				// must come after its store write. If the save ran first it would get the previous
				// call's value, or none on the first call. The same pairing repeats for HL, FL,
				// AC, HC and BPD, each under its own name.
				FunHelp.saveCheckPaneltoDB("Sb16_tcd", GetInt(GA_TCD_CHECK));
				base[GA_HL_CHECK] = GetCheckBoxPanelData(page2.HLPanel);
				FunHelp.saveCheckPaneltoDB("Sb16_hl", GetInt(GA_HL_CHECK));
				base[GA_FL_CHECK] = GetCheckBoxPanelData(page2.FLPanel);
				FunHelp.saveCheckPaneltoDB("Sb16_fl", GetInt(GA_FL_CHECK));
				base[GA_AC_CHECK] = GetCheckBoxPanelData(page2.ACPanel);
				FunHelp.saveCheckPaneltoDB("Sb16_ac", GetInt(GA_AC_CHECK));
				base[GA_HC_CHECK] = GetCheckBoxPanelData(page2.HCPanel);
				FunHelp.saveCheckPaneltoDB("Sb16_hc", GetInt(GA_HC_CHECK));
				base[GA_BPD_CHECK] = GetCheckBoxPanelData(page2.BPDPanel);
				FunHelp.saveCheckPaneltoDB("Sb16_bpd", GetInt(GA_BPD_CHECK));
				// The radio groups go through GetRadioData. The free-text InnePolozenie is stored
				// beside it whatever option is selected, so any later check of which option
				// applies has to be made against POLOZENIE_KEY.
				base[POLOZENIE_KEY] = GetRadioData(page2.PolozeniePloduGroup);
				base[POLOZENIE_INNE_KEY] = page2.InnePolozenie.Text;
				base[USTAWIENIE_KEY] = GetRadioData(page2.UstawienieGroup);
				base[RUCHY_KEY] = GetRadioData(page2.RuchyPloduGroup);
				base[BPD_KEY] = page2.BPD.DoubleValue;
				base[HC_KEY] = page2.HC.DoubleValue;
				base[AC_KEY] = page2.AC.DoubleValue;
				base[FL_KEY] = page2.FL.DoubleValue;
				base[HL_KEY] = page2.HL.DoubleValue;
				base[FLs_KEY] = page2.FLSpodz.DoubleValue;
				base[HLs_KEY] = page2.HLSpodz.DoubleValue;
				// These three flags are stored as plain booleans from the checkboxes' Checked
				// state, separate from the HLs and FLs numeric values above them.
				base[HLs_KEYC] = page2.checkBoxspodzHL.Checked;
				base[FLs_KEYC] = page2.checkBoxspodzFL.Checked;
				base[HL_KEYC] = page2.checkBoxHL.Checked;
				// The ratios and the mean age are taken as the text shown in their boxes and are
				// not worked out here from BPD, HC, AC or FL. Whatever the page displays at call
				// time is what gets stored, including an empty string.
				base[FL_BPD_KEY] = page2.FLBPD.Text;
				base[FL_HC_KEY] = page2.FLHC.Text;
				base[FL_AC_KEY] = page2.FLAC.Text;
				base[HC_AC_KEY] = page2.HCAC.Text;
				base[SREDNI_WIEK_KEY] = page2.SredniWiekCiazy.Text;
				// Unlike the biometry panels, the weight-method panel goes through GetCheckBoxData
				// rather than GetCheckBoxPanelData. The result is still read back with GetInt for
				// the save on the next line, so that save again relies on this write coming first.
				base[MASA_RODZAJ_KEY] = GetCheckBoxData(page2.BWPanel);
				FunHelp.saveCheckPaneltoDB("Sb16_waga", GetInt(MASA_RODZAJ_KEY));
				// The five weight estimates are stored as displayed text, one key per formula,
				// whether or not their method is selected in BWPanel.
				base[MASA_SHEPARD_KEY] = page2.ShepardBW.Text;
				base[MASA_CAMPBELL_KEY] = page2.CampbellBW.Text;
				base[MASA_HADLOCK1_KEY] = page2.Hadlock1BW.Text;
				base[MASA_HADLOCK2_KEY] = page2.Hadlock2BW.Text;
				base[MASA_HADLOCK3_KEY] = page2.Hadlock3BW.Text;
				// Each shape flag and its measurement are stored independently, so a value is kept
				// even when its checkbox is cleared.
				base[FOD_OB_KEY] = page2.FODCheck.Checked;
				base[FOD_KEY] = page2.FOD.DoubleValue;
				base[BPDS_OB_KEY] = page2.BPDSCheck.Checked;
				base[BRZUCH_OB_KEY] = page2.BrzuchCheck.Checked;
				base[PRZED_TYL_KEY] = page2.PrzednioTylny.DoubleValue;
				base[BOCZ_BOCZ_KEY] = page2.BocznoBoczny.DoubleValue;
				base[CI_KEY] = page2.CI.Text;
				base[CI_RODZ_KEY] = GetRadioData(page2.CIPanel);
				base[WIELKOSC_KEY] = GetRadioData(page2.WielkoscPanel);
				base[SGA_KEY] = GetRadioData(page2.SGAPanel);
			}
			// SBPage1 holds the anatomy survey, grouped by body region. Most findings pair a radio
			// panel, read with GetRadioData, with a free-text box of the same number.
			if (control is SBPage1)
			{
				SBPage1 sbPage1 = (SBPage1)control;
				base[SZYJA_UWID] = sbPage1.checkBoxSzyjaNieUwid.Checked;
				base[UKM_LN_KEY] = sbPage1.ukm_ln.DoubleValue;
				base[UKM_PN_KEY] = sbPage1.ukm_pn.DoubleValue;
				base[CZASZKA_ROZMIAR_KEY] = sbPage1.txtCzaszka1.Text;
				// The skull has three radio panels plus a group of checkboxes stored as one value
				// under ANAT_CZASZKA_CHECK.
				base[ANAT_CZASZKA_RADIO1] = GetRadioData(sbPage1.panelCzaszka1);
				base[ANAT_CZASZKA_RADIO2] = GetRadioData(sbPage1.panelCzaszka2);
				base[ANAT_CZASZKA_RADIO3] = GetRadioData(sbPage1.panelCzaszka3);
				base[ANAT_CZASZKA_CHECK] = GetCheckBoxData(sbPage1.groupBoxCzaszka);
				base[ANAT_NERW_RADIO1] = GetRadioData(sbPage1.panelNerw1);
				base[ANAT_NERW_RADIO2] = GetRadioData(sbPage1.panelNerw2);
				base[ANAT_NERW_RADIO3] = GetRadioData(sbPage1.panelNerw3);
				base[ANAT_NERW_RADIO4] = GetRadioData(sbPage1.panelNerw4);
				base[ANAT_NERW_RADIO5] = GetRadioData(sbPage1.panelNerw5);
				base[ANAT_NERW_RADIO6] = GetRadioData(sbPage1.panelNerw6);
				base[ANAT_NERW_TXT1] = sbPage1.txtNerw1.Text;
				base[ANAT_NERW_TXT2] = sbPage1.txtNerw2.Text;
				base[ANAT_NERW_TXT3] = sbPage1.txtNerw3.Text;
				base[ANAT_NERW_TXT4] = sbPage1.txtNerw4.Text;
				base[ANAT_NERW_TXT5] = sbPage1.txtNerw5.Text;
				// This flag is a single boolean stored between the numbered nerve texts and does
				// not belong to any numbered radio and text pair.
				base[ANAT_NERW_BANAN] = sbPage1.checkBoxMozdzek_banan.Checked;
				base[ANAT_NERW_TXT6] = sbPage1.txtNerw6.Text;
				// The face findings use numbers 1, 2, 4, 5 and 6, and each radio key lines up with
				// the text key of the same number.
				base[ANAT_TWARZ_RADIO1] = GetRadioData(sbPage1.panelTwarz1);
				base[ANAT_TWARZ_RADIO2] = GetRadioData(sbPage1.panelTwarz2);
				base[ANAT_TWARZ_RADIO4] = GetRadioData(sbPage1.panelTwarz4);
				base[ANAT_TWARZ_RADIO5] = GetRadioData(sbPage1.panelTwarz5);
				base[ANAT_TWARZ_RADIO6] = GetRadioData(sbPage1.panelTwarz6);
				base[ANAT_TWARZ_TXT1] = sbPage1.txtTwarz1.Text;
				base[ANAT_TWARZ_TXT2] = sbPage1.txtTwarz2.Text;
				base[ANAT_TWARZ_TXT4] = sbPage1.txtTwarz4.Text;
				base[ANAT_TWARZ_TXT5] = sbPage1.txtTwarz5.Text;
				base[ANAT_TWARZ_TXT6] = sbPage1.txtTwarz6.Text;
				base[ANAT_PIERS_CHECK] = GetCheckBoxData(sbPage1.groupBoxPiers);
				base[ANAT_PIERS_RADIO1] = GetRadioData(sbPage1.panelPiers1);
				base[ANAT_PIERS_RADIO2] = GetRadioData(sbPage1.panelPiers2);
				base[ANAT_PIERS_TXT1] = sbPage1.txtPiers1.Text;
				base[ANAT_PIERS_TXT2] = sbPage1.txtPiers2.Text;
				base[ANAT_PIERS_TXT3] = sbPage1.txtPiers3.Text;
				base[ANAT_BRZUCH_RADIO1] = GetRadioData(sbPage1.panelBrzuch1);
				base[ANAT_BRZUCH_RADIO2] = GetRadioData(sbPage1.panelBrzuch2);
				base[ANAT_BRZUCH_RADIO3] = GetRadioData(sbPage1.panelBrzuch3);
				base[ANAT_BRZUCH_RADIO4] = GetRadioData(sbPage1.panelBrzuch4);
				base[ANAT_BRZUCH_RADIO5] = GetRadioData(sbPage1.panelBrzuch5);
				base[ANAT_BRZUCH_RADIO6] = GetRadioData(sbPage1.panelBrzuch6);
				// The 6b panel and text have their own keys, distinct from the 6 pair.
				base[ANAT_BRZUCH_RADIO6b] = GetRadioData(sbPage1.panelBrzuch6b);
				base[ANAT_BRZUCH_RADIO7] = GetRadioData(sbPage1.panelBrzuch7);
				base[ANAT_BRZUCH_CHECK] = GetCheckBoxData(sbPage1.groupBoxBrzuch);
				base[ANAT_BRZUCH_TXT1] = sbPage1.txtBrzuch1.Text;
				base[ANAT_BRZUCH_TXT2] = sbPage1.txtBrzuch2.Text;
				base[ANAT_BRZUCH_TXT3] = sbPage1.txtBrzuch3.Text;
				base[ANAT_BRZUCH_TXT4] = sbPage1.txtBrzuch4.Text;
				base[ANAT_BRZUCH_TXT5] = sbPage1.txtBrzuch5.Text;
				base[ANAT_BRZUCH_TXT6] = sbPage1.txtBrzuch6.Text;
				base[ANAT_BRZUCH_TXT6b] = sbPage1.txtBrzuch6b.Text;
				base[ANAT_BRZUCH_TXT7] = sbPage1.txtBrzuch7.Text;
				base[ANAT_KOSCI_RADIO1] = GetRadioData(sbPage1.panelKosc1);
				base[ANAT_KOSCI_RADIOLD] = GetRadioData(sbPage1.panelKoscLD);
				base[ANAT_KOSCI_RADIOLG] = GetRadioData(sbPage1.panelKoscLG);
				base[ANAT_KOSCI_RADIOPD] = GetRadioData(sbPage1.panelKoscPD);
				base[ANAT_KOSCI_RADIOPG] = GetRadioData(sbPage1.panelKoscPG);
				base[ANAT_KOSCI_TXT1] = sbPage1.txtKosc1.Text;
				base[ANAT_KOSCI_TXTLD] = sbPage1.txtKoscLD.Text;
				base[ANAT_KOSCI_TXTLG] = sbPage1.txtKoscLG.Text;
				base[ANAT_KOSCI_TXTPD] = sbPage1.txtKoscPD.Text;
				base[ANAT_KOSCI_TXTPG] = sbPage1.txtKoscPG.Text;
				base[ANAT_SZYJA_RADIO1] = GetRadioData(sbPage1.panelSzyja1);
				base[ANAT_SZYJA_RADIO2] = GetRadioData(sbPage1.panelSzyja2);
				base[ANAT_SZYJA_RADIO3] = GetRadioData(sbPage1.panelSzyja3);
				base[ANAT_SZYJA_TXT1] = sbPage1.txtSzyja1.Text;
				base[ANAT_SZYJA_TXT2] = sbPage1.txtSzyja2.Text;
				base[ANAT_SZYJA_TXT3] = sbPage1.txtSzyja3.Text;
				// Each hand panel is read with GetCheckBoxData into a single value, not one key
				// per checkbox.
				base[ANAT_DLONL] = GetCheckBoxData(sbPage1.panelKoscDlonL);
				base[ANAT_DLONP] = GetCheckBoxData(sbPage1.panelKoscDlonP);
				base[PLEC_KEY] = GetRadioData(sbPage1.panelPlec);
				// The sex radio choice and whether it is printed are stored separately, so the
				// choice is kept even when printing is off.
				base[PLECDRUK_KEY] = sbPage1.checkBoxPlecDruk.Checked;
			}
			// Page3a holds the heart examination: rhythm and rate, outflow tracts and vessel
			// views, the axis, the cardiac ratio inputs, and the defect checklist.
			if (control is Page3a)
			{
				Page3a page3a = (Page3a)control;
				base[ASP_KEY] = GetRadioData(page3a.CzynnoscSercaGroup);
				// The heart rate is stored as an integer through IntValue, whereas the other
				// numeric fields here use DoubleValue.
				base[ASP_WARTOSC_KEY] = page3a.ASP.IntValue;
				base[NIEMIAROWA_KEY] = page3a.Miarowainne.Text;
				base[NIEMIAROWA_CHECK] = GetRadioData(page3a.panelRytm);
				base[RYTM_KEY] = page3a.RytmCheck.Checked;
				base[SERCE_WYBOR_KEY] = page3a.checkBoxNieocenionoGC.Checked;
				base[LVOT_KEY] = GetRadioData(page3a.LVOTPanel);
				base[LVOT_NIEP_KEY] = page3a.NieprawidloweLVOT.Text;
				base[RVOT_KEY] = GetRadioData(page3a.RVOTPanel);
				base[RVOT_NIEP_KEY] = page3a.NieprawidloweRVOT.Text;
				base[TRZY_NACZ_KEY] = GetRadioData(page3a.TrzyNaczyniaPanel);
				base[TRZY_NACZ_NIEP_KEY] = page3a.NieprawidloweTrzyNaczynia.Text;
				base[TRZY_NACZ3VT_KEY] = GetRadioData(page3a.TrzyNaczynia3VTPanel);
				base[TRZY_NACZ3VT_NIEP_KEY] = page3a.Nieprawidlowe3VT.Text;
				base[OS_WART_KEY] = page3a.Os.DoubleValue;
				base[OS_KEY] = GetRadioData(page3a.OsPanel);
				base[OS_NIEP_KEY] = page3a.NieprawidlowaOs.Text;
				base[HA_WART_KEY] = page3a.HA.DoubleValue;
				base[CA_WART_KEY] = page3a.CA.DoubleValue;
				// HACA is stored as the shown text beside the HA and CA numbers and is not
				// recomputed from them here.
				base[HACA_KEY] = page3a.HACA.Text;
				base[HA_KEY] = GetRadioData(page3a.HAPanel);
				base[HA_NIEPR_KEY] = page3a.NieprawidlowyHA.Text;
				base[JAMA_KOM] = page3a.NieprawidloweJamy.Text;
				base[LUKORTY_RADIO] = GetRadioData(page3a.panelLukAorty);
				base[LUKORTY_KOM] = page3a.textboxNieprawidlowyLukAorty.Text;
				base[LUKTETN_RADIO] = GetRadioData(page3a.panelLukTetn);
				base[LUKTETN_KOM] = page3a.textBoxLukTetnBad.Text;
				base[SPLYWZYL_RADIO] = GetRadioData(page3a.panelSplywZyl);
				base[SPLYWZYL_KOM] = page3a.textBoxSplywZyl.Text;
				base[JAMA_KEY] = GetRadioData(page3a.panelJamy);
				base[ENABLED_DATA_KEY2] = GetCheckBoxData(page3a.groupBoxStareSerce);
				// Each defect follows the same layout: a main flag read with GetCheckBoxMy, then
				// its detail panel and sometimes a measurement. The details are stored whether or
				// not the main flag is set.
				base[SERCE_VSD_KEY] = GetCheckBoxMy(page3a.SerceVSD);
				base[SERCE_VSDCHECK_KEY] = GetCheckBoxData(page3a.SerceVSDPanel);
				base[SERCE_AVSD_KEY] = GetCheckBoxMy(page3a.SerceAVSD);
				base[SERCE_AVSDRADIO_KEY] = GetRadioData(page3a.SerceAVSDPanel);
				base[SERCE_1KOMORA_KEY] = GetCheckBoxMy(page3a.Serce1Komora);
				base[SERCE_1KOMORACHECK_KEY] = GetCheckBoxData(page3a.Serce1KomoraPanel);
				base[SERCE_AS_KEY] = GetCheckBoxMy(page3a.SerceAS);
				base[SERCE_ASCHECK_KEY] = GetCheckBoxData(page3a.SerceASPanel);
				base[SERCE_ASDOUBLE_KEY] = page3a.SerceASAoDouble.DoubleValue;
				base[SERCE_CoA_KEY] = GetCheckBoxMy(page3a.SerceCoA);
				base[SERCE_CoACHECK_KEY] = GetCheckBoxData(page3a.SerceCoAPanel);
				base[SERCE_CoADOUBLE_KEY] = page3a.SerceCoAAortaDouble.DoubleValue;
				base[SERCE_PRZERWANYLUK_KEY] = GetCheckBoxMy(page3a.SercePrzerwanyLuk);
				base[SERCE_PRZERWANYLUKCHECK_KEY] = GetCheckBoxData(page3a.SercePrzerwanyLukPanel);
				base[SERCE_PRZERWANYLUKDOUBLE_KEY] = page3a.SercePrzerwanyLukAortaDouble.DoubleValue;
				base[SERCE_HLHS_KEY] = GetCheckBoxMy(page3a.SerceHLHS);
				base[SERCE_HLHSCHECK_KEY] = GetCheckBoxData(page3a.SerceHLHSPanel);
				base[SERCE_HLHSRADIOOWALNY_KEY] = GetRadioData(page3a.SerceHLHSOwalPanel);
				base[SERCE_HLHSRADIOPRZEPLYW_KEY] = GetRadioData(page3a.SerceHLHSPrzeplywPanel);
				// HLHS stores two radio panels, a checkbox panel, a number and a text, each under
				// its own key.
				base[SERCE_HLHSDOUBLE_KEY] = page3a.SerceHLHS3dzielnaDouble.DoubleValue;
				base[SERCE_HLHSTEXTPRZEPLYW_KEY] = page3a.serceHLHSPrzeplywText.Text;
				base[SERCE_PS_KEY] = GetCheckBoxMy(page3a.SercePS);
				base[SERCE_PSCHECK_KEY] = GetCheckBoxData(page3a.SercePSPanel);
				base[SERCE_PSDOUBLE_KEY] = page3a.SercePSFalaDouble.DoubleValue;
				base[SERCE_EBSTEIN_KEY] = GetCheckBoxMy(page3a.SerceEbstein);
				base[SERCE_EBSTEINCHECK_KEY] = GetCheckBoxData(page3a.SerceEbsteinPanel);
				base[SERCE_EBSTEINDOUBLE_KEY] = page3a.SerceEbsteinFalaDouble.DoubleValue;
				base[SERCE_TGA_KEY] = GetCheckBoxMy(page3a.SerceTGA);
				base[SERCE_TGACHECK_KEY] = GetCheckBoxData(page3a.SerceTGAPanel);
				base[SERCE_TOF_KEY] = GetCheckBoxMy(page3a.SerceTOF);
				base[SERCE_TOFCHECK_KEY] = GetCheckBoxData(page3a.SerceTOFPanel);
				base[SERCE_DORV_KEY] = GetCheckBoxMy(page3a.SerceDORV);
				base[SERCE_DORVCHECK_KEY] = GetCheckBoxData(page3a.SerceDORVPanel);
				base[SERCE_TAC_KEY] = GetCheckBoxMy(page3a.SerceTAC);
				base[SERCE_TACCHECK_KEY] = GetCheckBoxData(page3a.SerceTACPanel);
				base[SERCE_HETEROTAKSJA_KEY] = GetCheckBoxMy(page3a.SerceHeterotaksja);
				base[SERCE_HETEROTAKSJARADIO_KEY] = GetRadioData(page3a.SerceHeterotaksjaPanel);
				base[SERCE_HETEROTAKSJARADIOBLOK_KEY] = GetRadioData(page3a.SerceHeterotaksjaPolispleniaBlokPanel);
				base[SERCE_HETEROTAKSJACHECKASPLENIA_KEY] = GetCheckBoxData(page3a.SerceHeterotaksjaAspleniaPanel);
				base[SERCE_HETEROTAKSJACHECKPOLISPLENIA_KEY] = GetCheckBoxData(page3a.SerceHeterotaksjaPolispleniaPanel);
				base[SERCE_HETEROTAKSJATEXTASPLENIA_KEY] = page3a.SerceHeterotaksjaAspleniaText.Text;
				base[SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEY] = page3a.SerceHeterotaksjaPolispleniaText.Text;
				base[SERCE_HETEROTAKSJATEXTPOLISPLENIA_KEYIZO] = page3a.SerceHeterotaksjaPolispleniaTextIzomeryzmLewo.Text;
				base[SERCE_HETEROTAKSJATEXTASPLENIA_KEYIZO] = page3a.SerceHeterotaksjaAspleniaTextIzomeryzmPrawo.Text;
				base[SERCE_EKTOPIACORDIS_KEY] = GetCheckBoxMy(page3a.SerceEktopiaCordis);
				base[SERCE_GUZ_KEY] = GetCheckBoxMy(page3a.SerceGuzSerca);
				base[SERCE_OGNISKOHIPERECHOGENICZNE_KEY] = GetCheckBoxMy(page3a.SerceOgniskoHiper);
				base[SERCE_INNE_KEY] = GetCheckBoxMy(page3a.SerceInne);
				// Each panel pairs with the text box of the same name, each radio choice
				// with its own comment text, under the location, size, effusion, rhythm and
				// crossing keys.
				base[SERCE_LOK_RADIO] = GetRadioData(page3a.panelPolozenie);
				base[SERCE_LOK_TXT] = page3a.textBoxPolozenie.Text;
				base[SERCE_WIELK_RADIO] = GetRadioData(page3a.panelWielkosc);
				base[SERCE_WIELK_TXT] = page3a.textBoxWielkosc.Text;
				base[SERCE_WYSIEK_RADIO] = GetRadioData(page3a.panelWysiek);
				base[SERCE_WYSIEK_TXT] = page3a.textBoxWysiek.Text;
				base[SERCE_RYTM_RADIO] = GetRadioData(page3a.panelRytmSerca);
				base[SERCE_RYTM_TXT] = page3a.textBoxRytmSerca.Text;
				base[SERCE_KRZYZ_RADIO] = GetRadioData(page3a.panelSkrzyzowanie);
				base[SERCE_KRZYZ_TXT] = page3a.textBoxSkrzyzowanie.Text;
			}
			// Przeplywy holds the Doppler readings: the umbilical artery and middle cerebral
			// artery indices, the ratios, the uterine arteries, the venous duct and the peripheral
			// vessels.
			if (control is Przeplywy)
			{
				// The cast uses as, and it cannot return null here because the is test above has
				// already passed.
				Przeplywy przeplywy = control as Przeplywy;
				base[ZYLA_PEPKOWA_CHECK] = przeplywy.checkBoxZylapep.Checked;
				base[PEPOWINA_PI_KEY] = przeplywy.PepowinaPI.DoubleValue;
				base[PEPOWINA_RI_KEY] = przeplywy.PepowinaRI.DoubleValue;
				base[PEPOWINA_SD_KEY] = przeplywy.PepowinaSD.DoubleValue;
				base[SRODKOWA_PI_KEY] = przeplywy.SrodkowaPI.DoubleValue;
				base[SRODKOWA_RI_KEY] = przeplywy.SrodkowaRI.DoubleValue;
				base[SRODKOWA_SD_KEY] = przeplywy.SrodkowaSD.DoubleValue;
				// CPP and CPR are stored as displayed text, not worked out from the umbilical and
				// middle cerebral index values stored just above.
				base[CPP_KEY] = przeplywy.CPP.Text;
				base[CPR_KEY] = przeplywy.CPR.Text;
				base[ZYLA_KEY] = GetRadioData(przeplywy.panelZylaPepk);
				base[PRAWA_PI_KEY] = przeplywy.PrawaPI.DoubleValue;
				base[PRAWA_RI_KEY] = przeplywy.PrawaRI.DoubleValue;
				base[PRAWA_SD_KEY] = przeplywy.PrawaSD.DoubleValue;
				base[LEWA_PI_KEY] = przeplywy.LewaPI.DoubleValue;
				base[LEWA_RI_KEY] = przeplywy.LewaRI.DoubleValue;
				base[LEWA_SD_KEY] = przeplywy.LewaSD.DoubleValue;
				base[FALA_PRAWA_KEY] = GetRadioData(przeplywy.panelPrawaWciecie);
				base[FALA_LEWA_KEY] = GetRadioData(przeplywy.panelLewaWciecie);
				// The venous duct checkbox, the negative a-wave value, the comment and the flow
				// radio are stored as four independent keys. The value is kept even when the box
				// is cleared.
				base[PSPD_FALA_CHECK] = przeplywy.checkBoxPZyla.Checked;
				base[PSPD_FALAA_KEY] = przeplywy.PSPD_falaA_ujemna.DoubleValue;
				base[PSPD_KOMENT_KEY] = przeplywy.PSPD_komentarz.Text;
				base[PSPD_PRZEPLYW_KEY] = GetRadioData(przeplywy.PSPD_przeplywPanelRadio);
				base[NACZOBW_CHECK] = przeplywy.NaczObwCheck.Checked;
				base[NACZOBW_RADIO] = GetRadioData(przeplywy.NaczObwPanelRadio);
				base[NACZOBW_KOM] = przeplywy.NaczObwKoment.Text;
			}
			// PageAC2 holds the extra long-bone and orbit measurements, each paired with its
			// method-selection panel.
			if (control is PageAC2)
			{
				PageAC2 pageAC = (PageAC2)control;
				// These method panels are read with GetCheckBoxPanelData like those on Page2. They
				// are only written to the store, with no saveCheckPaneltoDB call, so nothing here
				// restores their choices on a later exam.
				base[GA_OBD_CHECK] = GetCheckBoxPanelData(pageAC.OBDPanel);
				base[GA_FIB_CHECK] = GetCheckBoxPanelData(pageAC.FIBPanel);
				base[GA_IOD_CHECK] = GetCheckBoxPanelData(pageAC.IODPanel);
				base[GA_FT_CHECK] = GetCheckBoxPanelData(pageAC.FTPanel);
				base[FIB_KEY] = pageAC.FIB.DoubleValue;
				base[FT_KEY] = pageAC.FT.DoubleValue;
				base[OBD_KEY] = pageAC.OBD.DoubleValue;
				base[IOD_KEY] = pageAC.IOD.DoubleValue;
				base[GA_TC_CHECK] = GetCheckBoxPanelData(pageAC.TCPanel);
				base[GA_TIB_CHECK] = GetCheckBoxPanelData(pageAC.TIBPanel);
				base[GA_ULN_CHECK] = GetCheckBoxPanelData(pageAC.ULNPanel);
				base[TC_KEY] = pageAC.TC.DoubleValue;
				base[TIB_KEY] = pageAC.TIB.DoubleValue;
				// ULN is the last key written for this page. Values stored by earlier calls for
				// the other pages stay in place after this branch finishes.
				base[ULN_KEY] = pageAC.ULN.DoubleValue;
			}
		}
	}
}
