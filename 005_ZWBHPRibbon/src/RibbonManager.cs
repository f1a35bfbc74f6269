/*
 * Builds a custom ZWCAD ribbon tab and shows it, with each button running a plugin command.
 * ShowRibbon is the only public entry point. It stores the text provider in a static field and
 * looks for a tab with the fixed id. Only if none exists does it call CreateRibbonTab, which calls
 * thirteen panel builders in a fixed order. Each builder creates a RibbonPanelSource, attaches it
 * to a new RibbonPanel and fills it with icon-only buttons. Their labels, descriptions and
 * tooltips come from the stored provider by resource key, and their commands are plain strings, so
 * the provider must be set before any panel is built.
 */
using System;
using System.Windows;

using ZwSoft.Windows;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using CadApp = ZwSoft.ZwCAD.ApplicationServices.Application;
using CadException = ZwSoft.ZwCAD.Runtime.Exception;
using CadRectangle = ZwSoft.ZwCAD.DatabaseServices.Polyline;

using System.Security.Policy;
using System.Runtime.CompilerServices;

using System.Windows.Media.Animation;

namespace ZWBHP_Ribbon
{
  /// <summary>
  /// Static, so the provider stored by ShowRibbon is shared by every later call and by every panel
  /// builder for as long as the assembly stays loaded.
  /// </summary>
  public static class RibbonManager
  {
    #region CONSTS

    /// <summary>
    /// Serves as the tab's Id, Name and Title at once. The Id is also the key ShowRibbon searches
    /// for, so if this value changes, a tab already shown under the old value is no longer matched
    /// and the next call adds a second tab.
    /// </summary>
    private const string TabId = "ZWBHP";

    #endregion

    #region Metody

    /// <summary>
    /// Set only by ShowRibbon and null until then. Every panel builder calls get on it for panel
    /// captions, button labels and tooltips, so building any panel before ShowRibbon runs throws a
    /// NullReferenceException.
    /// </summary>
    private static Library.ITextProvider _texts;
    /// <summary>
    /// Shows the plugin tab and builds it only once. Example: the first call finds no tab with Id
    /// "ZWBHP", builds all panels and adds the tab. A second call finds that tab, skips building
    /// and only activates it, so a different Texts passed later replaces the stored provider but
    /// does not relabel buttons already on the tab.
    /// </summary>
    public static void ShowRibbon(Library.ITextProvider Texts)
    {
      // Has to come before CreateRibbonTab below, because the panel builders read _texts while
      // constructing each item.
      _texts = Texts; // Zapis wewnętrzny
      // The ribbon is read from ComponentManager on each call rather than kept in a field, so the
      // search always runs against the ribbon the application currently holds.
      RibbonControl ribbon = ZwSoft.Windows.ComponentManager.Ribbon;
      RibbonTab mtab = null;
      // Linear scan by Id. The first tab with a matching Id is taken and the loop stops, so any
      // later tab with the same Id is ignored.
      foreach (RibbonTab tab in ribbon.Tabs)
        if (tab.Id == TabId) { mtab = tab; break; }
      // The tab is built and appended to the end of the ribbon's tab list only when no match was
      // found, which keeps repeated calls from adding it twice.
      if (mtab == null)
      { mtab = CreateRibbonTab(); ribbon.Tabs.Add(mtab); }
      // Selects the tab whether it was just created or was already present.
      mtab.IsActive = true;
    }

    /// <summary>
    /// Creates the tab with TabId for Id, Name and Title and adds one panel per builder. Panels
    /// appear left to right in the order they are added here, so reordering these lines reorders
    /// the tab.
    /// </summary>
    private static RibbonTab CreateRibbonTab()
    {
      // The tab starts with no panels; everything visible on it comes from the Add calls below.
      RibbonTab RT = new RibbonTab()
      {
        Id = TabId,
        Name = TabId,
        Title = TabId
      };
      RT.Panels.Add(CreatePanel_02_Symbole());
      RT.Panels.Add(CreatePanel_03_Zestawienie());
      RT.Panels.Add(CreatePanel_04_Trasy());
      RT.Panels.Add(CreatePanel_05_Komunikacja());
      RT.Panels.Add(CreatePanel_06_Odbojnice());
      RT.Panels.Add(CreatePanel_07_Rampa_Panel());
      RT.Panels.Add(CreatePanel_08_Sprzet());
      RT.Panels.Add(CreatePanel_09_Komponenty());
      RT.Panels.Add(CreatePanel_10_Kontrola());
      RT.Panels.Add(CreatePanel_11_Ppoz());
      RT.Panels.Add(CreatePanel_12_Sortowanie());
      RT.Panels.Add(CreatePanel_13_ObszaryNiebezpieczne());
      // The settings panel is added last, so it sits at the right end of the tab.
      RT.Panels.Add(CreatePanel_14_Ustawienia());
      // Returns the tab without adding it to the ribbon; ShowRibbon does that only on its creation
      // path.
      return RT;
    }

    /// <summary>
    /// Builds a panel holding one large button whose command loads the plugin's file. It follows
    /// the same source-then-panel layout as the other builders.
    /// </summary>
    private static RibbonPanel CreatePanel_01_Wczytaj_Panel()
    {
      // The source holds the items and supplies the panel caption. Name and Title both use one
      // text key, so the caption is that single localized string.
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Wczytaj_Panel"),
        Title = _texts.get("IDS_Wczytaj_Panel")
      };
      var rp = new RibbonPanel();
      // Source is assigned before any item exists. The items below are put into PanelsSource
      // itself, which is the object this panel refers to.
      rp.Source = PanelsSource;
      // The command string is an AutoLISP expression. If the symbol ZWBHP:GetName has no value, it
      // looks up ZWBHP.zelx with findfile and, when the file is found, loads it with vl-load-all.
      // If the symbol already has a value, it only prints a confirmation prompt, and princ ends
      // quietly. When the file cannot be found, nothing is loaded and no message appears.
      RibbonButton Wczytaj_Title = new RibbonButton() // Wczytaj nakładkę
      {
        Name = _texts.get("IDS_Wczytaj_Title"),
        Text = _texts.get("IDS_Wczytaj_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.ZWBHP_32),
        Image = Images.FromBitmap(Properties.Resources.ZWBHP_16),
        ShowText = false,
        Description = _texts.get("IDS_Wczytaj_Desc"),
        CommandHandler = new RibbonCommandHandler("(if (null ZWBHP:GetName) (if ( setq p (findfile \"ZWBHP.zelx\")) (progn (vl-load-all p) ) ) (progn (prompt \"\\n \\n \\n Nakładka ZWBHP wczytana poprawnie\") (princ) ))"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_Wczytaj_Title"),
          Content = _texts.get("IDS_Wczytaj_Desc")
        }
      };
      // Added to the source, not to rp, so the button shows inside the panel through its Source.
      PanelsSource.Items.Add(Wczytaj_Title);
      // Returns the panel rather than the source; the caller adds it to the tab's Panels.
      return rp; // Zwracanie panela
    } // Wczytaj nakładkę

    /// <summary>
    /// Builds the symbols panel with two large buttons, BHPLibrary and YouAreHere, in that order.
    /// Each runs a bare command name, and this layout repeats in most of the builders below.
    /// </summary>
    private static RibbonPanel CreatePanel_02_Symbole()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Symbole"),
        Title = _texts.get("IDS_Symbole")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      // ShowText is false, so only the icon is drawn and the label reaches the user through the
      // tooltip. Size Large draws the 32-pixel LargeImage, and the 16-pixel Image covers small
      // renderings. The tooltip reuses the Title key as its heading and the Desc key as its body.
      RibbonButton BHPLibrary_Title = new RibbonButton() // Biblioteka znaków BHP
      {
        Name = _texts.get("IDS_BHPLibrary_Title"),
        Text = _texts.get("IDS_BHPLibrary_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Library_32),
        Image = Images.FromBitmap(Properties.Resources.Library_16),
        ShowText = false,
        Description = _texts.get("IDS_BHPLibrary_Desc"),
        CommandHandler = new RibbonCommandHandler("BHPLibrary"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_BHPLibrary_Title"),
          Content = _texts.get("IDS_BHPLibrary_Desc")
        }
      };
      // Items keep insertion order, so this button sits left of the one added next.
      PanelsSource.Items.Add(BHPLibrary_Title);

      // Same shape as the button above; only the keys, icons and command name differ. The command
      // string is the bare command name, with no leading underscore and no argument.
      RibbonButton YouAreHere_Title = new RibbonButton() // Jesteś tutaj
      {
        Name = _texts.get("IDS_YouAreHere_Title"),
        Text = _texts.get("IDS_YouAreHere_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.YouAreHere_32),
        Image = Images.FromBitmap(Properties.Resources.YouAreHere_16),
        ShowText = false,
        Description = _texts.get("IDS_YouAreHere_Desc"),
        CommandHandler = new RibbonCommandHandler("YouAreHere"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_YouAreHere_Title"),
          Content = _texts.get("IDS_YouAreHere_Desc")
        }
      };
      PanelsSource.Items.Add(YouAreHere_Title);

      return rp; // Zwracanie panela
    }

    /// <summary>
    /// Builds the report panel. Its single large button issues ZWBHP:Report, a command name with
    /// the same prefix as the settings command in the last panel.
    /// </summary>
    private static RibbonPanel CreatePanel_03_Zestawienie()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Zestawienie"),
        Title = _texts.get("IDS_Zestawienie")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;
      // Keys are built as IDS_ plus the item name plus _Title or _Desc, and the panel caption uses
      // IDS_ plus the panel name, so a new button needs both entries in the text provider.
      RibbonButton ZWBHP_Report_Title = new RibbonButton() // ZWBHP_Report_Title
      {
        Name = _texts.get("IDS_ZWBHP_Report_Title"),
        Text = _texts.get("IDS_ZWBHP_Report_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Report_32),
        Image = Images.FromBitmap(Properties.Resources.Report_16),
        ShowText = false,
        Description = _texts.get("IDS_ZWBHP_Report_Desc"),
        CommandHandler = new RibbonCommandHandler("ZWBHP:Report"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_ZWBHP_Report_Title"),
          Content = _texts.get("IDS_ZWBHP_Report_Desc")
        }
      };
      PanelsSource.Items.Add(ZWBHP_Report_Title);

      return rp; // Zwracanie panela
    }

    /// <summary>
    /// Builds a panel with two large buttons, NewRoute and then EvacuationRoute, placed left to
    /// right in that order.
    /// </summary>
    private static RibbonPanel CreatePanel_04_Trasy()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Trasy"),
        Title = _texts.get("IDS_Trasy")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton NewRoute_Title = new RibbonButton() // Nowa trasa
      {
        Name = _texts.get("IDS_NewRoute_Title"),
        Text = _texts.get("IDS_NewRoute_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Route_32),
        Image = Images.FromBitmap(Properties.Resources.Route_16),
        ShowText = false,
        Description = _texts.get("IDS_NewRoute_Desc"),
        CommandHandler = new RibbonCommandHandler("NewRoute"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_NewRoute_Title"),
          Content = _texts.get("IDS_NewRoute_Desc")
        }
      };
      PanelsSource.Items.Add(NewRoute_Title);

      // Icon resources are named after the item with _32 and _16 suffixes. Adding a button needs
      // both sizes in Properties.Resources, or the generated resource properties are missing and
      // the code does not compile.
      RibbonButton EvacuationRoute_Title = new RibbonButton() // Tekst trasa
      {
        Name = _texts.get("IDS_EvacuationRoute_Title"),
        Text = _texts.get("IDS_EvacuationRoute_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.EvacuationRoute_32),
        Image = Images.FromBitmap(Properties.Resources.EvacuationRoute_16),
        ShowText = false,
        Description = _texts.get("IDS_EvacuationRoute_Desc"),
        CommandHandler = new RibbonCommandHandler("EvacuationRoute"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_EvacuationRoute_Title"),
          Content = _texts.get("IDS_EvacuationRoute_Desc")
        }
      };
      PanelsSource.Items.Add(EvacuationRoute_Title);

      return rp; // Zwracanie panela
    } // Panel Trasy

    /// <summary>
    /// Builds the largest run of buttons on the tab: six large buttons in one row, from TWPR on the
    /// left to Arrows on the right.
    /// </summary>
    private static RibbonPanel CreatePanel_05_Komunikacja()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Komunikacja"),
        Title = _texts.get("IDS_Komunikacja")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      // Command names here equal the item name exactly, for example TWPR and TWPR_D, so renaming a
      // key without changing the command string leaves the button running the old command.
      RibbonButton TWPR_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPR_Title"),
        Text = _texts.get("IDS_TWPR_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPR_32),
        Image = Images.FromBitmap(Properties.Resources.TWPR_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPR_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPR"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPR_Title"),
          Content = _texts.get("IDS_TWPR_Desc")
        }
      };
      PanelsSource.Items.Add(TWPR_Title);

      RibbonButton TWPR_D_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPR_D_Title"),
        Text = _texts.get("IDS_TWPR_D_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPR_D_32),
        Image = Images.FromBitmap(Properties.Resources.TWPR_D_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPR_D_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPR_D"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPR_D_Title"),
          Content = _texts.get("IDS_TWPR_D_Desc")
        }
      };
      PanelsSource.Items.Add(TWPR_D_Title);

      // Unlike its neighbours, this button's icons come from the DisabledArea resources rather
      // than from resources named after the PWZR key, so renaming the key does not touch the icon.
      RibbonButton PWZR_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PWZR_Title"),
        Text = _texts.get("IDS_PWZR_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.DisabledArea_32),
        Image = Images.FromBitmap(Properties.Resources.DisabledArea_16),
        ShowText = false,
        Description = _texts.get("IDS_PWZR_Desc"),
        CommandHandler = new RibbonCommandHandler("PWZR"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PWZR_Title"),
          Content = _texts.get("IDS_PWZR_Desc")
        }
      };
      PanelsSource.Items.Add(PWZR_Title);

      RibbonButton Stairs_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_Stairs_Title"),
        Text = _texts.get("IDS_Stairs_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Stairs_32),
        Image = Images.FromBitmap(Properties.Resources.Stairs_16),
        ShowText = false,
        Description = _texts.get("IDS_Stairs_Desc"),
        CommandHandler = new RibbonCommandHandler("Stairs"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_Stairs_Title"),
          Content = _texts.get("IDS_Stairs_Desc")
        }
      };
      PanelsSource.Items.Add(Stairs_Title);

      RibbonButton Crossing_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_Crossing_Title"),
        Text = _texts.get("IDS_Crossing_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Crossing_32),
        Image = Images.FromBitmap(Properties.Resources.Crossing_16),
        ShowText = false,
        Description = _texts.get("IDS_Crossing_Desc"),
        CommandHandler = new RibbonCommandHandler("Crossing"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_Crossing_Title"),
          Content = _texts.get("IDS_Crossing_Desc")
        }
      };
      PanelsSource.Items.Add(Crossing_Title);

      RibbonButton Arrows_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_Arrows_Title"),
        Text = _texts.get("IDS_Arrows_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Arrows_32),
        Image = Images.FromBitmap(Properties.Resources.Arrows_16),
        ShowText = false,
        Description = _texts.get("IDS_Arrows_Desc"),
        CommandHandler = new RibbonCommandHandler("Arrows"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_Arrows_Title"),
          Content = _texts.get("IDS_Arrows_Desc")
        }
      };
      PanelsSource.Items.Add(Arrows_Title);

      // Returns the six-button panel; with every button Large and text hidden, its width grows
      // with each button added.
      return rp; // Zwracanie panela
    } // Komunikacja

    /// <summary>
    /// Builds a panel with two large buttons, PoleBumper and LineBumper, each running the command
    /// of the same name.
    /// </summary>
    private static RibbonPanel CreatePanel_06_Odbojnice()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Odbojnice"),
        Title = _texts.get("IDS_Odbojnice")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton PoleBumper_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PoleBumper_Title"),
        Text = _texts.get("IDS_PoleBumper_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.PoleBumper_32),
        Image = Images.FromBitmap(Properties.Resources.PoleBumper_16),
        ShowText = false,
        Description = _texts.get("IDS_PoleBumper_Desc"),
        CommandHandler = new RibbonCommandHandler("PoleBumper"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PoleBumper_Title"),
          Content = _texts.get("IDS_PoleBumper_Desc")
        }
      };
      PanelsSource.Items.Add(PoleBumper_Title);

      RibbonButton LineBumper_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_LineBumper_Title"),
        Text = _texts.get("IDS_LineBumper_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.LineBumper_32),
        Image = Images.FromBitmap(Properties.Resources.LineBumper_16),
        ShowText = false,
        Description = _texts.get("IDS_LineBumper_Desc"),
        CommandHandler = new RibbonCommandHandler("LineBumper"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_LineBumper_Title"),
          Content = _texts.get("IDS_LineBumper_Desc")
        }
      };
      PanelsSource.Items.Add(LineBumper_Title);

      return rp; // Zwracanie panela
    } // Odbojnice

    /// <summary>
    /// Builds a panel with a single large button running Ramp. The panel key is IDS_Rampa_Panel and
    /// the button key is IDS_Ramp_Title, so the two captions come from separate entries.
    /// </summary>
    private static RibbonPanel CreatePanel_07_Rampa_Panel()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Rampa_Panel"),
        Title = _texts.get("IDS_Rampa_Panel")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton Ramp_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_Ramp_Title"),
        Text = _texts.get("IDS_Ramp_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Ramp_32),
        Image = Images.FromBitmap(Properties.Resources.Ramp_16),
        ShowText = false,
        Description = _texts.get("IDS_Ramp_Desc"),
        CommandHandler = new RibbonCommandHandler("Ramp"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_Ramp_Title"),
          Content = _texts.get("IDS_Ramp_Desc")
        }
      };
      PanelsSource.Items.Add(Ramp_Title);

      return rp; // Zwracanie panela
    } // Rampa

    /// <summary>
    /// Builds a panel with two large buttons, TWPS and TWPS2. Each uses its own icon pair and
    /// command of the same name.
    /// </summary>
    private static RibbonPanel CreatePanel_08_Sprzet()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Sprzet"),
        Title = _texts.get("IDS_Sprzet")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton TWPS_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPS_Title"),
        Text = _texts.get("IDS_TWPS_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPS_32),
        Image = Images.FromBitmap(Properties.Resources.TWPS_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPS_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPS"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPS_Title"),
          Content = _texts.get("IDS_TWPS_Desc")
        }
      };
      PanelsSource.Items.Add(TWPS_Title);

      RibbonButton TWPS2_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPS2_Title"),
        Text = _texts.get("IDS_TWPS2_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPS2_32),
        Image = Images.FromBitmap(Properties.Resources.TWPS2_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPS2_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPS2"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPS2_Title"),
          Content = _texts.get("IDS_TWPS2_Desc")
        }
      };
      PanelsSource.Items.Add(TWPS2_Title);

      return rp; // Zwracanie panela
    } // Sprzet

    /// <summary>
    /// Builds a panel with six large buttons, TWPK, TWPG, TWPO, PDPK, PPGP and PPO, shown left to
    /// right in the order they are added.
    /// </summary>
    private static RibbonPanel CreatePanel_09_Komponenty()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Komponenty"),
        Title = _texts.get("IDS_Komponenty")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton TWPK_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPK_Title"),
        Text = _texts.get("IDS_TWPK_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPK_32),
        Image = Images.FromBitmap(Properties.Resources.TWPK_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPK_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPK"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPK_Title"),
          Content = _texts.get("IDS_TWPK_Desc")
        }
      };
      PanelsSource.Items.Add(TWPK_Title);

      RibbonButton TWPG_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPG_Title"),
        Text = _texts.get("IDS_TWPG_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPG_32),
        Image = Images.FromBitmap(Properties.Resources.TWPG_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPG_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPG"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPG_Title"),
          Content = _texts.get("IDS_TWPG_Desc")
        }
      };
      PanelsSource.Items.Add(TWPG_Title);

      RibbonButton TWPO_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPO_Title"),
        Text = _texts.get("IDS_TWPO_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPO_32),
        Image = Images.FromBitmap(Properties.Resources.TWPO_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPO_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPO"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPO_Title"),
          Content = _texts.get("IDS_TWPO_Desc")
        }
      };
      PanelsSource.Items.Add(TWPO_Title);

      RibbonButton PDPK_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PDPK_Title"),
        Text = _texts.get("IDS_PDPK_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.PDPK_32),
        Image = Images.FromBitmap(Properties.Resources.PDPK_16),
        ShowText = false,
        Description = _texts.get("IDS_PDPK_Desc"),
        CommandHandler = new RibbonCommandHandler("PDPK"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PDPK_Title"),
          Content = _texts.get("IDS_PDPK_Desc")
        }
      };
      PanelsSource.Items.Add(PDPK_Title);

      RibbonButton PPGP_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PPGP_Title"),
        Text = _texts.get("IDS_PPGP_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.PPGP_32),
        Image = Images.FromBitmap(Properties.Resources.PPGP_16),
        ShowText = false,
        Description = _texts.get("IDS_PPGP_Desc"),
        CommandHandler = new RibbonCommandHandler("PPGP"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PPGP_Title"),
          Content = _texts.get("IDS_PPGP_Desc")
        }
      };
      PanelsSource.Items.Add(PPGP_Title);

      RibbonButton PPO_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PPO_Title"),
        Text = _texts.get("IDS_PPO_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.PPO_32),
        Image = Images.FromBitmap(Properties.Resources.PPO_16),
        ShowText = false,
        Description = _texts.get("IDS_PPO_Desc"),
        CommandHandler = new RibbonCommandHandler("PPO"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PPO_Title"),
          Content = _texts.get("IDS_PPO_Desc")
        }
      };
      PanelsSource.Items.Add(PPO_Title);

      return rp; // Zwracanie panela
    } // Komponenty

    /// <summary>
    /// Builds a panel with two large buttons, TWPKO and PPDK, in that order.
    /// </summary>
    private static RibbonPanel CreatePanel_10_Kontrola()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Kontrola"),
        Title = _texts.get("IDS_Kontrola")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton TWPKO_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPKO_Title"),
        Text = _texts.get("IDS_TWPKO_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPKO_32),
        Image = Images.FromBitmap(Properties.Resources.TWPKO_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPKO_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPKO"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPKO_Title"),
          Content = _texts.get("IDS_TWPKO_Desc")
        }
      };
      PanelsSource.Items.Add(TWPKO_Title);

      RibbonButton PPDK_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PPDK_Title"),
        Text = _texts.get("IDS_PPDK_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.PPDK_32),
        Image = Images.FromBitmap(Properties.Resources.PPDK_16),
        ShowText = false,
        Description = _texts.get("IDS_PPDK_Desc"),
        CommandHandler = new RibbonCommandHandler("PPDK"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PPDK_Title"),
          Content = _texts.get("IDS_PPDK_Desc")
        }
      };
      PanelsSource.Items.Add(PPDK_Title);

      return rp; // Zwracanie panela
    } // Kontrola

    /// <summary>
    /// Builds a panel with three large buttons, TWPPZ, OPPZ and PPPZ, each wired to the command of
    /// the same name.
    /// </summary>
    private static RibbonPanel CreatePanel_11_Ppoz()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Ppoz"),
        Title = _texts.get("IDS_Ppoz")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton TWPPZ_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPPZ_Title"),
        Text = _texts.get("IDS_TWPPZ_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPPZ_32),
        Image = Images.FromBitmap(Properties.Resources.TWPPZ_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPPZ_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPPZ"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPPZ_Title"),
          Content = _texts.get("IDS_TWPPZ_Desc")
        }
      };
      PanelsSource.Items.Add(TWPPZ_Title);

      RibbonButton OPPZ_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_OPPZ_Title"),
        Text = _texts.get("IDS_OPPZ_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.OPPZ_32),
        Image = Images.FromBitmap(Properties.Resources.OPPZ_16),
        ShowText = false,
        Description = _texts.get("IDS_OPPZ_Desc"),
        CommandHandler = new RibbonCommandHandler("OPPZ"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_OPPZ_Title"),
          Content = _texts.get("IDS_OPPZ_Desc")
        }
      };
      PanelsSource.Items.Add(OPPZ_Title);

      RibbonButton PPPZ_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_PPPZ_Title"),
        Text = _texts.get("IDS_PPPZ_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.PPPZ_32),
        Image = Images.FromBitmap(Properties.Resources.PPPZ_16),
        ShowText = false,
        Description = _texts.get("IDS_PPPZ_Desc"),
        CommandHandler = new RibbonCommandHandler("PPPZ"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_PPPZ_Title"),
          Content = _texts.get("IDS_PPPZ_Desc")
        }
      };
      PanelsSource.Items.Add(PPPZ_Title);

      return rp; // Zwracanie panela
    } // Ppoż

    /// <summary>
    /// Builds a panel with a single large button running TWRTA.
    /// </summary>
    private static RibbonPanel CreatePanel_12_Sortowanie()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Sortowanie"),
        Title = _texts.get("IDS_Sortowanie")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton TWRTA_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWRTA_Title"),
        Text = _texts.get("IDS_TWRTA_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWRTA_32),
        Image = Images.FromBitmap(Properties.Resources.TWRTA_16),
        ShowText = false,
        Description = _texts.get("IDS_TWRTA_Desc"),
        CommandHandler = new RibbonCommandHandler("TWRTA"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWRTA_Title"),
          Content = _texts.get("IDS_TWRTA_Desc")
        }
      };
      PanelsSource.Items.Add(TWRTA_Title);

      return rp; // Zwracanie panela
    } // Sortowanie

    /// <summary>
    /// Builds a panel with two large buttons, TWPN and ONB, in that order.
    /// </summary>
    private static RibbonPanel CreatePanel_13_ObszaryNiebezpieczne()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_ObszaryNiebezpieczne"),
        Title = _texts.get("IDS_ObszaryNiebezpieczne")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      RibbonButton TWPN_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_TWPN_Title"),
        Text = _texts.get("IDS_TWPN_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.TWPN_32),
        Image = Images.FromBitmap(Properties.Resources.TWPN_16),
        ShowText = false,
        Description = _texts.get("IDS_TWPN_Desc"),
        CommandHandler = new RibbonCommandHandler("TWPN"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_TWPN_Title"),
          Content = _texts.get("IDS_TWPN_Desc")
        }
      };
      PanelsSource.Items.Add(TWPN_Title);

      RibbonButton ONB_Title = new RibbonButton()
      {
        Name = _texts.get("IDS_ONB_Title"),
        Text = _texts.get("IDS_ONB_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.ONB_32),
        Image = Images.FromBitmap(Properties.Resources.ONB_16),
        ShowText = false,
        Description = _texts.get("IDS_ONB_Desc"),
        CommandHandler = new RibbonCommandHandler("ONB"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_ONB_Title"),
          Content = _texts.get("IDS_ONB_Desc")
        }
      };
      PanelsSource.Items.Add(ONB_Title);

      return rp; // Zwracanie panela
    } // Obszary niebezpieczne

    /// <summary>
    /// Builds the settings panel. A column of three small display-mode buttons is followed by one
    /// large button for the plugin settings.
    /// </summary>
    private static RibbonPanel CreatePanel_14_Ustawienia()
    {
      RibbonPanelSource PanelsSource = new RibbonPanelSource()
      {
        Name = _texts.get("IDS_Ustawienia"),
        Title = _texts.get("IDS_Ustawienia")
      };
      var rp = new RibbonPanel();
      rp.Source = PanelsSource;

      // A row panel lets several small items share one column. The RibbonRowBreak items below end
      // each row, so the three Standard-size buttons stack as three rows instead of lying side by
      // side. Standard size draws the 16-pixel Image.
      RibbonRowPanel PLR_Row1 = new RibbonRowPanel();
      // The command string gives the name GROUPDISPLAYMODE followed by the value 0. The leading
      // underscore asks for the command's untranslated name, so the string works whatever language
      // the CAD interface uses. The two buttons below differ only in this value and in their keys
      // and icons.
      RibbonButton Display0_Title = new RibbonButton() // Tryb wyświetlania "są zawsze widoczne"
      {
        Name = _texts.get("IDS_GROUPDISPLAYMODE_0_Title"),
        Text = _texts.get("IDS_GROUPDISPLAYMODE_0_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.GroupDisplay0_32),
        Image = Images.FromBitmap(Properties.Resources.GroupDisplay0_16),
        ShowText = false,
        Description = _texts.get("IDS_GROUPDISPLAYMODE_0_Desc"),
        CommandHandler = new RibbonCommandHandler("_GROUPDISPLAYMODE 0"),
        Size = RibbonItemSize.Standard,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_GROUPDISPLAYMODE_0_Title"),
          Content = _texts.get("IDS_GROUPDISPLAYMODE_0_Desc")
        }
      };
      PLR_Row1.Items.Add(Display0_Title);
      // Ends the first row; without this break, the next button would continue on the same row.
      PLR_Row1.Items.Add(new RibbonRowBreak());
      RibbonButton Display1_Title = new RibbonButton() // Tryb wyświetlania "tylko po najechaniu"
      {
        Name = _texts.get("IDS_GROUPDISPLAYMODE_1_Title"),
        Text = _texts.get("IDS_GROUPDISPLAYMODE_1_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.GroupDisplay1_32),
        Image = Images.FromBitmap(Properties.Resources.GroupDisplay1_16),
        ShowText = false,
        Description = _texts.get("IDS_GROUPDISPLAYMODE_1_Desc"),
        CommandHandler = new RibbonCommandHandler("_GROUPDISPLAYMODE 1"),
        Size = RibbonItemSize.Standard,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_GROUPDISPLAYMODE_1_Title"),
          Content = _texts.get("IDS_GROUPDISPLAYMODE_1_Desc")
        }
      };
      PLR_Row1.Items.Add(Display1_Title);

      // The second break gives three rows in total; none follows the last button, which closes the
      // column.
      PLR_Row1.Items.Add(new RibbonRowBreak());
      RibbonButton Display2_Title = new RibbonButton() // Tryb wyświetlania "tylko po wybraniu"
      {
        Name = _texts.get("IDS_GROUPDISPLAYMODE_2_Title"),
        Text = _texts.get("IDS_GROUPDISPLAYMODE_2_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.GroupDisplay2_32),
        Image = Images.FromBitmap(Properties.Resources.GroupDisplay2_16),
        ShowText = false,
        Description = _texts.get("IDS_GROUPDISPLAYMODE_2_Desc"),
        CommandHandler = new RibbonCommandHandler("_GROUPDISPLAYMODE 2"),
        Size = RibbonItemSize.Standard,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_GROUPDISPLAYMODE_2_Title"),
          Content = _texts.get("IDS_GROUPDISPLAYMODE_2_Desc")
        }
      };
      // The third button uses value 2, completing the set 0, 1 and 2 offered by this column.
      PLR_Row1.Items.Add(Display2_Title);
      // The row panel enters the source as a single item, so the stacked buttons sit to the left
      // of the large settings button added next.
      PanelsSource.Items.Add(PLR_Row1);

      // Large button issuing ZWBHP:Settings. As the last item of the last panel, it closes the tab
      // on the right.
      RibbonButton ZWBHP_Settings_Title = new RibbonButton() // Ustawienia plugin'a
      {
        Name = _texts.get("IDS_ZWBHP_Settings_Title"),
        Text = _texts.get("IDS_ZWBHP_Settings_Title"),
        ShowImage = true,
        LargeImage = Images.FromBitmap(Properties.Resources.Settings_32),
        Image = Images.FromBitmap(Properties.Resources.Settings_16),
        ShowText = false,
        Description = _texts.get("IDS_ZWBHP_Settings_Desc"),
        CommandHandler = new RibbonCommandHandler("ZWBHP:Settings"),
        Size = RibbonItemSize.Large,
        ToolTip = new RibbonToolTip()
        {
          Title = _texts.get("IDS_ZWBHP_Settings_Title"),
          Content = _texts.get("IDS_ZWBHP_Settings_Desc")
        }
      };
      PanelsSource.Items.Add(ZWBHP_Settings_Title);

      // Returns the settings panel; CreateRibbonTab adds it after every other panel.
      return rp; // Zwracanie panela
    } // Ustawienia

    #endregion Metody
  }
}
