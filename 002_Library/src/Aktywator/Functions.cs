/*
 * Declares one parameterless Apka subclass for each supported combination of application, release
 * year and optional module, so callers can choose a combination by type instead of assembling
 * components by hand. Every constructor creates new component objects and passes them to the Apka
 * base constructor in a fixed order: the application component first, an AppVer subclass second,
 * and for some variants a third component. A class such as ZWTextile2021Plot is therefore tied to
 * exactly one application, one year and one extra component. Supporting another year means adding
 * one class per product in the same shape, backed by a matching AppVer subclass. LicenseReader is
 * built over an Apka and uses its app, version and module when it reads licence data.
 */
using License;
using UserPC;

namespace Aktywator
{
    /// <summary>
    /// ZWTraffic2018 is the only class here paired with Ver2018. That type renders as "2018" and
    /// hashes to "18", so its year segment differs from the 2019-based classes below.
    /// </summary>
    public class ZWTraffic2018 : Apka { public ZWTraffic2018() : base(new ZWTraffic(), new Ver2018()) { } }
    
    /// <summary>
    /// The two-argument form passes no module. Apka decides what the module becomes in that case.
    /// LicenseReader.getRegPath appends a module segment to the registry path only when the
    /// module's ToString is non-empty.
    /// </summary>
    public class ZWTraffic2019 : Apka { public ZWTraffic2019() : base(new ZWTraffic(), new Ver2019()) { } }
    public class ZWTraffic2020 : Apka { public ZWTraffic2020() : base(new ZWTraffic(), new Ver2020()) { } }
    public class ZWTraffic2021 : Apka { public ZWTraffic2021() : base(new ZWTraffic(), new Ver2021()) { } }
    public class ZWTraffic2022 : Apka { public ZWTraffic2022() : base(new ZWTraffic(), new Ver2022()) { } }
    public class ZWTraffic2023 : Apka { public ZWTraffic2023() : base(new ZWTraffic(), new Ver2023()) { } }
    public class ZWTraffic2024 : Apka { public ZWTraffic2024() : base(new ZWTraffic(), new Ver2024()) { } }
    /// <summary>
    /// The LT variants add ZWTrafficLT as a third component. Only 2019 and 2020 have one, so no
    /// other year can build a ZWTraffic instance with that component from this file.
    /// </summary>
    public class ZWTraffic2019LT : Apka { public ZWTraffic2019LT() : base(new ZWTraffic(), new Ver2019(), new ZWTrafficLT()) { } }
    public class ZWTraffic2020LT : Apka { public ZWTraffic2020LT() : base(new ZWTraffic(), new Ver2020(), new ZWTrafficLT()) { } }

    /// <summary>
    /// ZWNesting starts at 2019 with no 2018 variant, and it continues in every later block through
    /// 2027.
    /// </summary>
    public class ZWNesting2019 : Apka { public ZWNesting2019() : base(new ZWNesting(), new Ver2019()) { } }
    public class ZWNesting2020 : Apka { public ZWNesting2020() : base(new ZWNesting(), new Ver2020()) { } }
    public class ZWNesting2021 : Apka { public ZWNesting2021() : base(new ZWNesting(), new Ver2021()) { } }
    public class ZWNesting2022 : Apka { public ZWNesting2022() : base(new ZWNesting(), new Ver2022()) { } }
    public class ZWNesting2023 : Apka { public ZWNesting2023() : base(new ZWNesting(), new Ver2023()) { } }
    public class ZWNesting2024 : Apka { public ZWNesting2024() : base(new ZWNesting(), new Ver2024()) { } }

    /// <summary>
    /// ZWTextile has the most variants. There is a plain class plus Construction, Plot, LG and
    /// Import classes for each year from 2019 through 2027; the later years sit in the 2025 to 2027
    /// blocks.
    /// </summary>
    public class ZWTextile2019 : Apka { public ZWTextile2019() : base(new ZWTextile(), new Ver2019()) { } }
    public class ZWTextile2020 : Apka { public ZWTextile2020() : base(new ZWTextile(), new Ver2020()) { } }
    public class ZWTextile2021 : Apka { public ZWTextile2021() : base(new ZWTextile(), new Ver2021()) { } }
    public class ZWTextile2022 : Apka { public ZWTextile2022() : base(new ZWTextile(), new Ver2022()) { } }
    public class ZWTextile2023 : Apka { public ZWTextile2023() : base(new ZWTextile(), new Ver2023()) { } }
    public class ZWTextile2024 : Apka { public ZWTextile2024() : base(new ZWTextile(), new Ver2024()) { } }
    /// <summary>
    /// The Construction suffix pairs with the ZWTextileBase component, not with a component of the
    /// same name. A search by component name will not match these class names.
    /// </summary>
    public class ZWTextile2019Construction : Apka { public ZWTextile2019Construction() : base(new ZWTextile(), new Ver2019(), new ZWTextileBase()) { } }
    public class ZWTextile2020Construction : Apka { public ZWTextile2020Construction() : base(new ZWTextile(), new Ver2020(), new ZWTextileBase()) { } }
    public class ZWTextile2021Construction : Apka { public ZWTextile2021Construction() : base(new ZWTextile(), new Ver2021(), new ZWTextileBase()) { } }
    public class ZWTextile2022Construction : Apka { public ZWTextile2022Construction() : base(new ZWTextile(), new Ver2022(), new ZWTextileBase()) { } }
    public class ZWTextile2023Construction : Apka { public ZWTextile2023Construction() : base(new ZWTextile(), new Ver2023(), new ZWTextileBase()) { } }
    public class ZWTextile2024Construction : Apka { public ZWTextile2024Construction() : base(new ZWTextile(), new Ver2024(), new ZWTextileBase()) { } }
    /// <summary>
    /// The Plot suffix pairs with ZWTextilePlot as the third component, keeping the same ZWTextile
    /// application and year.
    /// </summary>
    public class ZWTextile2019Plot : Apka { public ZWTextile2019Plot() : base(new ZWTextile(), new Ver2019(), new ZWTextilePlot()) { } }
    public class ZWTextile2020Plot : Apka { public ZWTextile2020Plot() : base(new ZWTextile(), new Ver2020(), new ZWTextilePlot()) { } }
    public class ZWTextile2021Plot : Apka { public ZWTextile2021Plot() : base(new ZWTextile(), new Ver2021(), new ZWTextilePlot()) { } }
    public class ZWTextile2022Plot : Apka { public ZWTextile2022Plot() : base(new ZWTextile(), new Ver2022(), new ZWTextilePlot()) { } }
    public class ZWTextile2023Plot : Apka { public ZWTextile2023Plot() : base(new ZWTextile(), new Ver2023(), new ZWTextilePlot()) { } }
    public class ZWTextile2024Plot : Apka { public ZWTextile2024Plot() : base(new ZWTextile(), new Ver2024(), new ZWTextilePlot()) { } }
    /// <summary>
    /// The LG suffix pairs with ZWTextileLadiesGrids. The class name and the component name differ,
    /// so keep them in step when adding a year.
    /// </summary>
    public class ZWTextile2019LG : Apka { public ZWTextile2019LG() : base(new ZWTextile(), new Ver2019(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2020LG : Apka { public ZWTextile2020LG() : base(new ZWTextile(), new Ver2020(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2021LG : Apka { public ZWTextile2021LG() : base(new ZWTextile(), new Ver2021(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2022LG : Apka { public ZWTextile2022LG() : base(new ZWTextile(), new Ver2022(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2023LG : Apka { public ZWTextile2023LG() : base(new ZWTextile(), new Ver2023(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2024LG : Apka { public ZWTextile2024LG() : base(new ZWTextile(), new Ver2024(), new ZWTextileLadiesGrids()) { } }
    /// <summary>
    /// The Import suffix pairs with ZWTextileImport as the third component, for each year from 2019
    /// through 2027.
    /// </summary>
    public class ZWTextile2019Import : Apka { public ZWTextile2019Import() : base(new ZWTextile(), new Ver2019(), new ZWTextileImport()) { } }
    public class ZWTextile2020Import : Apka { public ZWTextile2020Import() : base(new ZWTextile(), new Ver2020(), new ZWTextileImport()) { } }
    public class ZWTextile2021Import : Apka { public ZWTextile2021Import() : base(new ZWTextile(), new Ver2021(), new ZWTextileImport()) { } }
    public class ZWTextile2022Import : Apka { public ZWTextile2022Import() : base(new ZWTextile(), new Ver2022(), new ZWTextileImport()) { } }
    public class ZWTextile2023Import : Apka { public ZWTextile2023Import() : base(new ZWTextile(), new Ver2023(), new ZWTextileImport()) { } }
    public class ZWTextile2024Import : Apka { public ZWTextile2024Import() : base(new ZWTextile(), new Ver2024(), new ZWTextileImport()) { } }

    /// <summary>
    /// ZWToolbox has variants from 2019 through 2026. The 2027 block lists ZWExtender2027 where
    /// earlier blocks list a ZWToolbox class.
    /// </summary>
    public class ZWToolbox2019 : Apka { public ZWToolbox2019() : base(new ZWToolbox(), new Ver2019()) { } }
    public class ZWToolbox2020 : Apka { public ZWToolbox2020() : base(new ZWToolbox(), new Ver2020()) { } }
    public class ZWToolbox2021 : Apka { public ZWToolbox2021() : base(new ZWToolbox(), new Ver2021()) { } }
    public class ZWToolbox2022 : Apka { public ZWToolbox2022() : base(new ZWToolbox(), new Ver2022()) { } }
    public class ZWToolbox2023 : Apka { public ZWToolbox2023() : base(new ZWToolbox(), new Ver2023()) { } }
    public class ZWToolbox2024 : Apka { public ZWToolbox2024() : base(new ZWToolbox(), new Ver2024()) { } }

    /// <summary>
    /// ZWMetric has a two-argument variant for every year from 2019 through 2027, with no module
    /// component.
    /// </summary>
    public class ZWMetric2019 : Apka { public ZWMetric2019() : base(new ZWMetric(), new Ver2019()) { } }
    public class ZWMetric2020 : Apka { public ZWMetric2020() : base(new ZWMetric(), new Ver2020()) { } }
    public class ZWMetric2021 : Apka { public ZWMetric2021() : base(new ZWMetric(), new Ver2021()) { } }
    public class ZWMetric2022 : Apka { public ZWMetric2022() : base(new ZWMetric(), new Ver2022()) { } }
    public class ZWMetric2023 : Apka { public ZWMetric2023() : base(new ZWMetric(), new Ver2023()) { } }
    public class ZWMetric2024 : Apka { public ZWMetric2024() : base(new ZWMetric(), new Ver2024()) { } }

    /// <summary>
    /// ZWBlocks stops at 2024; none of the 2025 to 2027 blocks declare a ZWBlocks class.
    /// </summary>
    public class ZWBlocks2019 : Apka { public ZWBlocks2019() : base(new ZWBlocks(), new Ver2019()) { } }
    public class ZWBlocks2020 : Apka { public ZWBlocks2020() : base(new ZWBlocks(), new Ver2020()) { } }
    public class ZWBlocks2021 : Apka { public ZWBlocks2021() : base(new ZWBlocks(), new Ver2021()) { } }
    public class ZWBlocks2022 : Apka { public ZWBlocks2022() : base(new ZWBlocks(), new Ver2022()) { } }
    public class ZWBlocks2023 : Apka { public ZWBlocks2023() : base(new ZWBlocks(), new Ver2023()) { } }
    public class ZWBlocks2024 : Apka { public ZWBlocks2024() : base(new ZWBlocks(), new Ver2024()) { } }

    /// <summary>
    /// ZWGeo runs from 2019 through 2027, always in the two-argument form.
    /// </summary>
    public class ZWGeo2019 : Apka { public ZWGeo2019() : base(new ZWGeo(), new Ver2019()) { } }
    public class ZWGeo2020 : Apka { public ZWGeo2020() : base(new ZWGeo(), new Ver2020()) { } }
    public class ZWGeo2021 : Apka { public ZWGeo2021() : base(new ZWGeo(), new Ver2021()) { } }
    public class ZWGeo2022 : Apka { public ZWGeo2022() : base(new ZWGeo(), new Ver2022()) { } }
    public class ZWGeo2023 : Apka { public ZWGeo2023() : base(new ZWGeo(), new Ver2023()) { } }
    public class ZWGeo2024 : Apka { public ZWGeo2024() : base(new ZWGeo(), new Ver2024()) { } }

    /// <summary>
    /// ZWDrill exists only for 2019 through 2024.
    /// </summary>
    public class ZWDrill2019 : Apka { public ZWDrill2019() : base(new ZWDrill(), new Ver2019()) { } }
    public class ZWDrill2020 : Apka { public ZWDrill2020() : base(new ZWDrill(), new Ver2020()) { } }
    public class ZWDrill2021 : Apka { public ZWDrill2021() : base(new ZWDrill(), new Ver2021()) { } }
    public class ZWDrill2022 : Apka { public ZWDrill2022() : base(new ZWDrill(), new Ver2022()) { } }
    public class ZWDrill2023 : Apka { public ZWDrill2023() : base(new ZWDrill(), new Ver2023()) { } }
    public class ZWDrill2024 : Apka { public ZWDrill2024() : base(new ZWDrill(), new Ver2024()) { } }

    /// <summary>
    /// ZWDraft exists only for 2019 through 2024, with no module component.
    /// </summary>
    public class ZWDraft2019 : Apka { public ZWDraft2019() : base(new ZWDraft(), new Ver2019()) { } }
    public class ZWDraft2020 : Apka { public ZWDraft2020() : base(new ZWDraft(), new Ver2020()) { } }
    public class ZWDraft2021 : Apka { public ZWDraft2021() : base(new ZWDraft(), new Ver2021()) { } }
    public class ZWDraft2022 : Apka { public ZWDraft2022() : base(new ZWDraft(), new Ver2022()) { } }
    public class ZWDraft2023 : Apka { public ZWDraft2023() : base(new ZWDraft(), new Ver2023()) { } }
    public class ZWDraft2024 : Apka { public ZWDraft2024() : base(new ZWDraft(), new Ver2024()) { } }

    /// <summary>
    /// The GM classes wrap ZWGroupManager and cover only 2020 through 2024. Their names do not
    /// follow the ZW&lt;App&gt;&lt;Year&gt; pattern of the other classes, so lookups by that
    /// pattern will miss them.
    /// </summary>
    public class GM2020 : Apka { public GM2020() : base(new ZWGroupManager(), new Ver2020()) { } }
    public class GM2021 : Apka { public GM2021() : base(new ZWGroupManager(), new Ver2021()) { } }
    public class GM2022 : Apka { public GM2022() : base(new ZWGroupManager(), new Ver2022()) { } }
    public class GM2023 : Apka { public GM2023() : base(new ZWGroupManager(), new Ver2023()) { } }
    public class GM2024 : Apka { public GM2024() : base(new ZWGroupManager(), new Ver2024()) { } }

    /// <summary>
    /// The BM classes wrap ZWBlockManager and cover 2020 through 2024. Like GM, they break the
    /// naming pattern used by the other classes.
    /// </summary>
    public class BM2020 : Apka { public BM2020() : base(new ZWBlockManager(), new Ver2020()) { } }
    public class BM2021 : Apka { public BM2021() : base(new ZWBlockManager(), new Ver2021()) { } }
    public class BM2022 : Apka { public BM2022() : base(new ZWBlockManager(), new Ver2022()) { } }
    public class BM2023 : Apka { public BM2023() : base(new ZWBlockManager(), new Ver2023()) { } }
    public class BM2024 : Apka { public BM2024() : base(new ZWBlockManager(), new Ver2024()) { } }

    // ═══════════════════════════════════════════════════════════
    // 2025 - Nowe appki
    // ═══════════════════════════════════════════════════════════
    public class ZWTraffic2025 : Apka { public ZWTraffic2025() : base(new ZWTraffic(), new Ver2025()) { } }
    /// <summary>
    /// From 2025 on, this file declares only Traffic, Metric, Toolbox (through 2026), Textile with
    /// its four modules, Nesting, Geo and BoostPack. Blocks, Drill, Draft, GM and BM end at 2024,
    /// and the ZWTraffic LT variants end at 2020.
    /// </summary>
    public class ZWMetric2025 : Apka { public ZWMetric2025() : base(new ZWMetric(), new Ver2025()) { } }
    public class ZWToolbox2025 : Apka { public ZWToolbox2025() : base(new ZWToolbox(), new Ver2025()) { } }
    public class ZWTextile2025Import : Apka { public ZWTextile2025Import() : base(new ZWTextile(), new Ver2025(), new ZWTextileImport()) { } }
    public class ZWTextile2025LG : Apka { public ZWTextile2025LG() : base(new ZWTextile(), new Ver2025(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2025Plot : Apka { public ZWTextile2025Plot() : base(new ZWTextile(), new Ver2025(), new ZWTextilePlot()) { } }
    public class ZWTextile2025Construction : Apka { public ZWTextile2025Construction() : base(new ZWTextile(), new Ver2025(), new ZWTextileBase()) { } }
    public class ZWTextile2025 : Apka { public ZWTextile2025() : base(new ZWTextile(), new Ver2025()) { } }
    public class ZWNesting2025 : Apka { public ZWNesting2025() : base(new ZWNesting(), new Ver2025()) { } }
    public class ZWGeo2025 : Apka { public ZWGeo2025() : base(new ZWGeo(), new Ver2025()) { } }
    /// <summary>
    /// ZWBoostPack first appears in the 2025 block and is repeated with Ver2026 and Ver2027 below.
    /// </summary>
    public class ZWBoostPack2025 : Apka { public ZWBoostPack2025() : base(new ZWBoostPack(), new Ver2025()) { } }

    // ═══════════════════════════════════════════════════════════
    // 2026
    // ═══════════════════════════════════════════════════════════
    public class ZWTraffic2026 : Apka { public ZWTraffic2026() : base(new ZWTraffic(), new Ver2026()) { } }
    /// <summary>
    /// The 2026 block repeats the 2025 set one for one, changing only the version component to
    /// Ver2026.
    /// </summary>
    public class ZWMetric2026 : Apka { public ZWMetric2026() : base(new ZWMetric(), new Ver2026()) { } }
    public class ZWToolbox2026 : Apka { public ZWToolbox2026() : base(new ZWToolbox(), new Ver2026()) { } }
    public class ZWTextile2026Import : Apka { public ZWTextile2026Import() : base(new ZWTextile(), new Ver2026(), new ZWTextileImport()) { } }
    public class ZWTextile2026LG : Apka { public ZWTextile2026LG() : base(new ZWTextile(), new Ver2026(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2026Plot : Apka { public ZWTextile2026Plot() : base(new ZWTextile(), new Ver2026(), new ZWTextilePlot()) { } }
    public class ZWTextile2026Construction : Apka { public ZWTextile2026Construction() : base(new ZWTextile(), new Ver2026(), new ZWTextileBase()) { } }
    public class ZWTextile2026 : Apka { public ZWTextile2026() : base(new ZWTextile(), new Ver2026()) { } }
    public class ZWNesting2026 : Apka { public ZWNesting2026() : base(new ZWNesting(), new Ver2026()) { } }
    public class ZWGeo2026 : Apka { public ZWGeo2026() : base(new ZWGeo(), new Ver2026()) { } }
    public class ZWBoostPack2026 : Apka { public ZWBoostPack2026() : base(new ZWBoostPack(), new Ver2026()) { } }

    // ═══════════════════════════════════════════════════════════
    // 2027
    // ═══════════════════════════════════════════════════════════
    public class ZWTraffic2027 : Apka { public ZWTraffic2027() : base(new ZWTraffic(), new Ver2027()) { } }
    public class ZWMetric2027 : Apka { public ZWMetric2027() : base(new ZWMetric(), new Ver2027()) { } }
    /// <summary>
    /// ZWExtender appears only with Ver2027. The 2027 block otherwise matches the 2026 set,
    /// including the five ZWTextile classes.
    /// </summary>
    public class ZWExtender2027 : Apka { public ZWExtender2027() : base(new ZWExtender(), new Ver2027()) { } }
    public class ZWTextile2027Import : Apka { public ZWTextile2027Import() : base(new ZWTextile(), new Ver2027(), new ZWTextileImport()) { } }
    public class ZWTextile2027LG : Apka { public ZWTextile2027LG() : base(new ZWTextile(), new Ver2027(), new ZWTextileLadiesGrids()) { } }
    public class ZWTextile2027Plot : Apka { public ZWTextile2027Plot() : base(new ZWTextile(), new Ver2027(), new ZWTextilePlot()) { } }
    public class ZWTextile2027Construction : Apka { public ZWTextile2027Construction() : base(new ZWTextile(), new Ver2027(), new ZWTextileBase()) { } }
    public class ZWTextile2027 : Apka { public ZWTextile2027() : base(new ZWTextile(), new Ver2027()) { } }
    public class ZWNesting2027 : Apka { public ZWNesting2027() : base(new ZWNesting(), new Ver2027()) { } }
    public class ZWGeo2027 : Apka { public ZWGeo2027() : base(new ZWGeo(), new Ver2027()) { } }
    /// <summary>
    /// The last class of the 2027 block. A new year needs its own block of classes here, each
    /// passing the matching Ver type as the second argument.
    /// </summary>
    public class ZWBoostPack2027 : Apka { public ZWBoostPack2027() : base(new ZWBoostPack(), new Ver2027()) { } }
}
