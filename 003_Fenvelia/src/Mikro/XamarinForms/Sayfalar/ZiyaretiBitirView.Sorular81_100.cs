/*
 * Keeps the visit record held in _ziyaret in step with the end-of-visit form: each handler runs
 * when one control changes and copies that control's current value into the matching field, so
 * these fields need no separate read-back from the controls. Questions 81 to 100 repeat a pattern
 * of switches, a rating picker and a text control, and the later handlers cover the overall
 * placement ratings and the outcome switches. Two map handlers take coordinates already on the
 * visit record, and both pass them to CariAdresMapAc. That helper builds a one-pin list and pushes
 * a ShowMap page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using CariHesaplar = Fenvelia.Mikro.CariHesaplar;
using Enum = Fenvelia.Mikro.Enumler;


namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class ZiyaretiBitirView : ContentView
	{
		/// <summary>
		/// Reads IsToggled from the named control rather than e.Value. Both give the new state, but
		/// this ties the handler to one control field. The XAML must wire each switch to its own
		/// numbered handler, or an answer lands in another question's field.
		/// </summary>
		private void Sw_temsilci_ozel_evet_hayir_81_Toggled(object sender, ToggledEventArgs e)
		{
			// Setting IsToggled from code also raises Toggled, for example while the form is
			// filled from an existing visit. This line then writes the just-loaded value back
			// unchanged.
			_ziyaret.zyrt_Temsilci_Ozel_81_Evet_Hayir = sw_temsilci_ozel_evet_hayir_81.IsToggled;
		}

		/// <summary>
		/// SelectedIndex is cast straight to enum_Derecelendirme, so item position n becomes the
		/// enum value n. For example, picking the third item (index 2) stores the member whose
		/// underlying value is 2. Reordering the picker items or renumbering the enum shifts every
		/// stored rating.
		/// </summary>
		private void P_temsilci_ozel_derece_81_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With nothing selected, SelectedIndex is -1, and the C# enum cast stores -1 without a
			// range check.
			_ziyaret.zyrt_Temsilci_Ozel_81_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_81.SelectedIndex;
		}

		/// <summary>
		/// TextChanged fires on every edit, so this overwrite runs per keystroke. The field always
		/// holds the whole current text, not the change.
		/// </summary>
		private void E_temsilci_ozel_metin_81_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_81_Metin = e_temsilci_ozel_metin_81.Text;
		}

		/// <summary>
		/// From question 82 onward, each number also has a Var_Yok switch. It is stored apart from
		/// the Evet_Hayir switch of the same number, so the two flags can differ, and neither
		/// handler reads or resets the other.
		/// </summary>
		private void Sw_temsilci_ozel_var_yok_82_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_82_Var_Yok = sw_temsilci_ozel_var_yok_82.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_82_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_82_Evet_Hayir = sw_temsilci_ozel_evet_hayir_82.IsToggled;
		}

		private void P_temsilci_ozel_derece_82_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_82_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_82.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_82_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_82_Metin = e_temsilci_ozel_metin_82.Text;
		}

		/// <summary>
		/// Each later set repeats the 82 set with only the number changed. A new question needs
		/// handlers here, matching controls and matching _ziyaret fields, with the number identical
		/// in all three, because nothing checks that they line up.
		/// </summary>
		private void Sw_temsilci_ozel_var_yok_83_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_83_Var_Yok = sw_temsilci_ozel_var_yok_83.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_83_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_83_Evet_Hayir = sw_temsilci_ozel_evet_hayir_83.IsToggled;
		}

		private void P_temsilci_ozel_derece_83_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_83_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_83.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_83_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_83_Metin = e_temsilci_ozel_metin_83.Text;
		}

		private void Sw_temsilci_ozel_var_yok_84_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_84_Var_Yok = sw_temsilci_ozel_var_yok_84.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_84_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_84_Evet_Hayir = sw_temsilci_ozel_evet_hayir_84.IsToggled;
		}

		private void P_temsilci_ozel_derece_84_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_84_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_84.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_84_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_84_Metin = e_temsilci_ozel_metin_84.Text;
		}

		private void Sw_temsilci_ozel_var_yok_85_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_85_Var_Yok = sw_temsilci_ozel_var_yok_85.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_85_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_85_Evet_Hayir = sw_temsilci_ozel_evet_hayir_85.IsToggled;
		}

		private void P_temsilci_ozel_derece_85_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_85_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_85.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_85_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_85_Metin = e_temsilci_ozel_metin_85.Text;
		}

		private void Sw_temsilci_ozel_var_yok_86_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_86_Var_Yok = sw_temsilci_ozel_var_yok_86.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_86_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_86_Evet_Hayir = sw_temsilci_ozel_evet_hayir_86.IsToggled;
		}

		private void P_temsilci_ozel_derece_86_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The picker rule above applies to every numbered rating handler: the position maps to
			// the enum value, and a cleared picker stores -1.
			_ziyaret.zyrt_Temsilci_Ozel_86_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_86.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_86_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_86_Metin = e_temsilci_ozel_metin_86.Text;
		}

		private void Sw_temsilci_ozel_var_yok_87_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_87_Var_Yok = sw_temsilci_ozel_var_yok_87.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_87_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_87_Evet_Hayir = sw_temsilci_ozel_evet_hayir_87.IsToggled;
		}

		private void P_temsilci_ozel_derece_87_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_87_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_87.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_87_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_87_Metin = e_temsilci_ozel_metin_87.Text;
		}

		private void Sw_temsilci_ozel_var_yok_88_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_88_Var_Yok = sw_temsilci_ozel_var_yok_88.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_88_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_88_Evet_Hayir = sw_temsilci_ozel_evet_hayir_88.IsToggled;
		}

		private void P_temsilci_ozel_derece_88_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_88_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_88.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_88_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_88_Metin = e_temsilci_ozel_metin_88.Text;
		}

		private void Sw_temsilci_ozel_var_yok_89_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_89_Var_Yok = sw_temsilci_ozel_var_yok_89.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_89_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_89_Evet_Hayir = sw_temsilci_ozel_evet_hayir_89.IsToggled;
		}

		private void P_temsilci_ozel_derece_89_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_89_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_89.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_89_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_89_Metin = e_temsilci_ozel_metin_89.Text;
		}

		private void Sw_temsilci_ozel_var_yok_90_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_90_Var_Yok = sw_temsilci_ozel_var_yok_90.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_90_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_90_Evet_Hayir = sw_temsilci_ozel_evet_hayir_90.IsToggled;
		}

		private void P_temsilci_ozel_derece_90_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_90_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_90.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_90_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_90_Metin = e_temsilci_ozel_metin_90.Text;
		}

		private void Sw_temsilci_ozel_var_yok_91_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_91_Var_Yok = sw_temsilci_ozel_var_yok_91.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_91_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_91_Evet_Hayir = sw_temsilci_ozel_evet_hayir_91.IsToggled;
		}

		private void P_temsilci_ozel_derece_91_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_91_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_91.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_91_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_91_Metin = e_temsilci_ozel_metin_91.Text;
		}

		/// <summary>
		/// Each handler only assigns a value. It validates nothing, writes nothing to storage and
		/// updates no other control, so the answers exist only in _ziyaret until other code reads
		/// that object.
		/// </summary>
		private void Sw_temsilci_ozel_var_yok_92_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_92_Var_Yok = sw_temsilci_ozel_var_yok_92.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_92_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_92_Evet_Hayir = sw_temsilci_ozel_evet_hayir_92.IsToggled;
		}

		private void P_temsilci_ozel_derece_92_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_92_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_92.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_92_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_92_Metin = e_temsilci_ozel_metin_92.Text;
		}

		private void Sw_temsilci_ozel_var_yok_93_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_93_Var_Yok = sw_temsilci_ozel_var_yok_93.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_93_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_93_Evet_Hayir = sw_temsilci_ozel_evet_hayir_93.IsToggled;
		}

		private void P_temsilci_ozel_derece_93_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_93_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_93.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_93_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_93_Metin = e_temsilci_ozel_metin_93.Text;
		}

		/// <summary>
		/// Every handler dereferences _ziyaret without a null check. It must therefore be assigned
		/// before any control can raise an event, including the events raised while the controls
		/// are first filled.
		/// </summary>
		private void Sw_temsilci_ozel_var_yok_94_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_94_Var_Yok = sw_temsilci_ozel_var_yok_94.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_94_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_94_Evet_Hayir = sw_temsilci_ozel_evet_hayir_94.IsToggled;
		}

		private void P_temsilci_ozel_derece_94_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_94_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_94.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_94_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_94_Metin = e_temsilci_ozel_metin_94.Text;
		}

		private void Sw_temsilci_ozel_var_yok_95_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_95_Var_Yok = sw_temsilci_ozel_var_yok_95.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_95_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_95_Evet_Hayir = sw_temsilci_ozel_evet_hayir_95.IsToggled;
		}

		private void P_temsilci_ozel_derece_95_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_95_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_95.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_95_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_95_Metin = e_temsilci_ozel_metin_95.Text;
		}

		private void Sw_temsilci_ozel_var_yok_96_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_96_Var_Yok = sw_temsilci_ozel_var_yok_96.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_96_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_96_Evet_Hayir = sw_temsilci_ozel_evet_hayir_96.IsToggled;
		}

		private void P_temsilci_ozel_derece_96_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_96_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_96.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_96_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_96_Metin = e_temsilci_ozel_metin_96.Text;
		}

		private void Sw_temsilci_ozel_var_yok_97_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_97_Var_Yok = sw_temsilci_ozel_var_yok_97.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_97_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_97_Evet_Hayir = sw_temsilci_ozel_evet_hayir_97.IsToggled;
		}

		private void P_temsilci_ozel_derece_97_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_97_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_97.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_97_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_97_Metin = e_temsilci_ozel_metin_97.Text;
		}

		private void Sw_temsilci_ozel_var_yok_98_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_98_Var_Yok = sw_temsilci_ozel_var_yok_98.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_98_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_98_Evet_Hayir = sw_temsilci_ozel_evet_hayir_98.IsToggled;
		}

		private void P_temsilci_ozel_derece_98_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_98_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_98.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_98_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_98_Metin = e_temsilci_ozel_metin_98.Text;
		}

		private void Sw_temsilci_ozel_var_yok_99_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_99_Var_Yok = sw_temsilci_ozel_var_yok_99.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_99_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_99_Evet_Hayir = sw_temsilci_ozel_evet_hayir_99.IsToggled;
		}

		private void P_temsilci_ozel_derece_99_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_99_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_99.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_99_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_99_Metin = e_temsilci_ozel_metin_99.Text;
		}

		/// <summary>
		/// Question 100 is the last numbered set. Its handlers follow the same index, text and
		/// toggle rules as the earlier numbers.
		/// </summary>
		private void Sw_temsilci_ozel_var_yok_100_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_100_Var_Yok = sw_temsilci_ozel_var_yok_100.IsToggled;
		}

		private void Sw_temsilci_ozel_evet_hayir_100_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_100_Evet_Hayir = sw_temsilci_ozel_evet_hayir_100.IsToggled;
		}

		private void P_temsilci_ozel_derece_100_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_100_Derece = (Enum.enum_Derecelendirme)p_temsilci_ozel_derece_100.SelectedIndex;
		}

		private void E_temsilci_ozel_metin_100_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Ozel_100_Metin = e_temsilci_ozel_metin_100.Text;
		}

		/// <summary>
		/// Holds the visit-wide free-text note, separate from the per-question text fields. Like
		/// them, it is overwritten with the full text on each edit.
		/// </summary>
		private void E_temsilci_aciklama_TextChanged(object sender, TextChangedEventArgs e)
		{
			_ziyaret.zyrt_Temsilci_Aciklama = e_temsilci_aciklama.Text;
		}

		/// <summary>
		/// The four placement and company-state pickers share enum_Derecelendirme with the numbered
		/// ratings. They use the same index-to-value mapping and store -1 when nothing is selected.
		/// </summary>
		private void P_rakip_urun_yerlesim_durumu_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Rakip_Urun_Yerlesim_Durumu = (Enum.enum_Derecelendirme)p_rakip_urun_yerlesim_durumu.SelectedIndex;
		}

		private void P_urun_yerlesim_durumu_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Urun_Yerlesim_Durumu = (Enum.enum_Derecelendirme)p_urun_yerlesim_durumu.SelectedIndex;
		}

		private void P_rakip_firma_durumu_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Rakip_Firma_Durumu = (Enum.enum_Derecelendirme)p_rakip_firma_durumu.SelectedIndex;
		}

		private void P_firma_durumu_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ziyaret.zyrt_Firma_Durumu = (Enum.enum_Derecelendirme)p_firma_durumu.SelectedIndex;
		}

		/// <summary>
		/// Each outcome switch from here to the end of the handlers sets one independent bool. None
		/// checks or clears another, so any combination the user enters is stored as is.
		/// </summary>
		private void Sw_rakip_firma_var_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Rakip_Firma_Var = sw_rakip_firma_var.IsToggled;
		}

		private void Sw_promosyon_birakildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Promosyon_Birakildi = sw_promosyon_birakildi.IsToggled;
		}

		private void Sw_konsinye_urun_birakildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Konsinye_Urun_Birakildi = sw_konsinye_urun_birakildi.IsToggled;
		}

		private void Sw_numune_urun_birakildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Numune_Urun_Birakildi = sw_numune_urun_birakildi.IsToggled;
		}

		private void Sw_fiyat_listesi_birakildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Fiyat_Listesi_Birakildi = sw_fiyat_listesi_birakildi.IsToggled;
		}

		private void Sw_katalog_birakildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Katalog_Birakildi = sw_katalog_birakildi.IsToggled;
		}

		/// <summary>
		/// Same pattern as the other outcome switches: the current IsToggled goes straight into the
		/// field on every change.
		/// </summary>
		private void Sw_tahsilat_yapildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Tahsilat_Yapildi = sw_tahsilat_yapildi.IsToggled;
		}

		private void Sw_urun_teslim_edildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Urun_Teslim_Edildi = sw_urun_teslim_edildi.IsToggled;
		}

		private void Sw_siparis_alindi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Siparis_Alindi = sw_siparis_alindi.IsToggled;
		}

		private void Sw_satis_yapildi_Toggled(object sender, ToggledEventArgs e)
		{
			_ziyaret.zyrt_Satis_Yapildi = sw_satis_yapildi.IsToggled;
		}

		/// <summary>
		/// Shows the customer address on a map. The pin position comes from the visit record, and
		/// only the pin label comes from the local customer lookup.
		/// </summary>
		private void OnCariAdresHaritaAcTabbed(object sender, EventArgs e)
		{
			// Uses the coordinates already stored on the visit rather than ones from the looked-up
			// record, so the lookup below only supplies the label text.
			var pinpos = new Position(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam);

			bool cariKartAdres = false;
			// The flag passed to the lookup is true only when the TemsilciCariKartMiAdresMi user
			// parameter reads as the integer 1. Any other value, including 0, leaves it false.
			if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
			{
				cariKartAdres = true;
			}

			// The lookup also receives the CariPersonelKodu parameter as a string. The result's
			// cari_unvan1 is read directly, so a record for zyrt_Cari_Kodu must exist; a null
			// result would throw before the map opens.
			var cari = CariHesaplar.CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cariKartAdres, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

			CariAdresMapAc(pinpos, cari.cari_unvan1);
		}

		/// <summary>
		/// Shared by both map handlers: it wraps a single Pin in a list, because ShowMap takes a
		/// list, and then pushes the page. As async void, it lets the caller return before
		/// navigation completes, and the caller cannot await it or catch its exceptions.
		/// </summary>
		private async void CariAdresMapAc(Position pinpos, string label)
		{
			List<Pin> pinlist = new List<Pin>();
			// Only Position and Label carry data, and Address is left empty. An empty label is
			// accepted, because the location handler passes one.
			Pin pins = new Pin()
			{
				Type = PinType.Place,
				Position = pinpos,
				Label = label,
				Address = ""
			};
			pinlist.Add(pins);
			ShowMap showMap = new ShowMap(pinlist);

			// The false argument pushes the page without the transition animation. The view's
			// Navigation comes from its containing page, so a NavigationPage must sit above this
			// view for the push to work.
			await Navigation.PushAsync(showMap, false);
		}

		/// <summary>
		/// Shows where the visit ended, using the end coordinates on the visit record instead of
		/// the customer address. The pin has no label.
		/// </summary>
		private void OnLokasyonHaritaAcTabbed(object sender, EventArgs e)
		{
			// Unlike the address handler, this does no lookup and reads no user parameters, so it
			// can still open the map when the customer code has no local record.
			var pinpos = new Position(_ziyaret.zyrt_Bitis_Enlem, _ziyaret.zyrt_Bitis_Boylam);

			CariAdresMapAc(pinpos, "");
		}
	}
}
