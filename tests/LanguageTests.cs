/*
 * Tests write a culture.config beside the program, construct a FlowForm and check that the thread
 * culture, main menu captions, checked language item, resource strings and number formatting all
 * follow that file. Start writes the file, runs one check on a freshly constructed form, then
 * deletes the file and restores both thread cultures in a finally block, so a failing assertion
 * cannot leak a culture or a config into later tests. Small helpers join the menu captions, read a
 * private menu item's check mark by reflection and look up strings in the assembly's resource
 * tables.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FlowSim;
using Xunit;

/// <summary>
/// Extras > Language: culture.config beside the program chooses the culture FlowForm starts in.
/// </summary>
public class LanguageTests
{
	/// <summary>
	/// Joins the top-level menu captions, each followed by "|", so a whole menu bar compares as one
	/// string; an empty menu gives "".
	/// </summary>
	static string Menus(FlowForm form)
	{
		string s = "";
		foreach (MenuItem m in form.Menu.MenuItems)
			s += m.Text + "|";
		return s;
	}

	static bool Checked(FlowForm form, string item)
	{
		// Reads the private instance field by name; a misspelt name makes GetField return null,
		// and the call throws.
		return ((MenuItem)typeof(FlowForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked;
	}

	static string Text(string table, string key)
	{
		// Looks the key up with the current UI culture, so the result shows which culture the
		// form's constructor set.
		return new ResourceManager(table, typeof(FlowForm).Assembly).GetString(key);
	}

	/// <summary>Starts FlowForm with <paramref name="config"/> in culture.config, where the program reads it.</summary>
	static void Start(string config, Action<FlowForm> check)
	{
		string file = Application.StartupPath + "\\culture.config";
		// Both cultures are saved before the form is built, because building FlowForm changes
		// them.
		CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
		File.WriteAllText(file, config);
		try
		{
			// The check runs straight after the constructor, without showing the form, and the
			// form is disposed afterwards.
			using (FlowForm form = new FlowForm(new string[0]))
				check(form);
		}
		finally
		{
			File.Delete(file);
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = ui;
		}
	}

	[Fact]
	public void NoValidCultureNameStartsInEnglish()
	{
		// German is set first, so an unreadable name must reset the thread to the invariant
		// culture rather than leave the previous one in place.
		Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		Start("no-such-culture", delegate(FlowForm form)
		{
			Assert.Equal("", Thread.CurrentThread.CurrentUICulture.Name);
			Assert.Equal("&File|&Simulation|&View|&Objects|E&xtras|&Help|", Menus(form));
			Assert.True(Checked(form, "menuItemExtSprEnglisch"));
			// The invariant culture formats with a decimal point.
			Assert.Equal("1.50", 1.5.ToString("f2"));
		});
	}

	[Theory]
	[InlineData("de-DE", "menuItemExtSprDeutsch", "&Datei|&Simulation|&Ansicht|&Objekte|E&xtras|&Hilfe|",
		"FlowSim jetzt beenden?|Alle Objekte gelöscht|Abbrechen|Bitte eine Zahl eingeben.|Kreis")]
	[InlineData("es-ES", "menuItemExtSprSpanisch", "&Archivo|&Simulación|&Ver|&Objetos|E&xtras|A&yuda|",
		"¿Salir de FlowSim ahora?|Todos los objetos borrados|Cancelar|Introduzca un número.|Círculo")]
	[InlineData("fr-FR", "menuItemExtSprFranzoesisch", "&Fichier|&Simulation|&Affichage|&Objets|E&xtras|&Aide|",
		"Quitter FlowSim maintenant ?|Tous les objets supprimés|Annuler|Veuillez saisir un nombre.|Cercle")]
	public void EachLanguageShowsItsTexts(string culture, string item, string menus, string messages)
	{
		Start(culture, delegate(FlowForm form)
		{
			Assert.Equal(menus, Menus(form));
			Assert.True(Checked(form, item));
			// One key from each of five resource tables in different namespaces, joined with "|"
			// in the same order as the messages data.
			Assert.Equal(messages, Text("FlowSim.FlowFormStrings", "Quit")
				+ "|" + Text("FlowSim.Core.FlowMessengerStrings", "AllDeleted")
				+ "|" + Text("FlowSim.GUI.FlowPanelStrings", "Cancel")
				+ "|" + Text("FlowSim.Dialogs.DlgStrings", "ErrorNumber")
				+ "|" + Text("FlowSim.Geometries.GeoVisual.VisGeoStrings", "Circle"));
			// All three cultures use a decimal comma, so number formatting follows the config as
			// well as the texts.
			Assert.Equal("1,50", 1.5.ToString("f2"));
		});
	}
}
