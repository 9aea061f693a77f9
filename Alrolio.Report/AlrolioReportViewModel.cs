/*
 * Builds the read-only values behind a tree report. Almost every property looks up entries in the
 * project's key/value Settings collection by a fixed or composed key, then formats the value with
 * a unit suffix, a localized label or a derived percentage. The project is taken once in the
 * constructor and shared by all getters. Nothing is cached, so each read recomputes from the
 * current settings. Three getters build OxyPlot charts from numbered measurement keys, and their
 * legends call the public security functions. Several getters feed each other: the
 * Show…AfterPruning flags compare the after-pruning strings to "0 %", RemainingWallThickness
 * parses SecurityAgainstRupture, and NotifyUILanguageChange re-raises the getters that read
 * localized text.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using Alrolio.Model;
using WPFLocalizeExtension.Engine;

namespace Alrolio.Report
{
    /// <summary>
    /// Provides properties and services for visualizing a ALROLIO project data.
    /// </summary>
    public class AlrolioReportViewModel : Observable
    {
        // fields
        #region Fields

        private Project_V1 _project;
        /// <summary>
        /// Each plot field only holds the model most recently built by its getter. Every read of
        /// PModelInclination, PModelDistension or PModelWindspeed replaces it with a freshly built
        /// model, so these fields carry no state from one read to the next.
        /// </summary>
        private PlotModel _pmodelInclination;
        private PlotModel _pmodelDistension;
        private PlotModel _pmodelWindspeed;

        #endregion

        // constructors
        #region Constructor

        public AlrolioReportViewModel()
        {
            // The project reference is captured once here. All getters read _project, so a later
            // change of App.Project is not seen by this instance. Only the company info,
            // IsLicensed and ReportTitle go back to App on every read.
            if (App.Project != null)
            {
                // The notification that follows passes an empty property name, which by the
                // INotifyPropertyChanged convention means all properties.
                _project = App.Project;

                // initial UI update
                RaisePropertyChanged(string.Empty);
            }
            else
                _project = new Project_V1();
        }

        #endregion

        // properties
        #region Properties

        #region CompanyLogo

        public byte[] CompanyLogo
        {
            get
            {
                // A new company info object is loaded from the file on every read. An empty file
                // name or a missing file yields null, so the logo stays empty.
                if (!string.IsNullOrEmpty(App.CompanyInfoFileName) && File.Exists(App.CompanyInfoFileName))
                {
                    var companyInfo = CompanyInfo.Load(App.CompanyInfoFileName);
                    return companyInfo.Logo;
                }
                else
                    return null;
            }
        }

        #endregion

        #region CompanyAddress

        public string CompanyAddress
        {
            get 
            {
                // Uses the same guard and per-read load as CompanyLogo, but returns only the
                // Address member of the loaded info.
                if (!string.IsNullOrEmpty(App.CompanyInfoFileName) && File.Exists(App.CompanyInfoFileName))
                {
                    var companyInfo = CompanyInfo.Load(App.CompanyInfoFileName);
                    return companyInfo.Address;
                }
                else
                    return null;
            }
        }

        #endregion

        #region ProjectName

        public string ProjectName
        {
            // A null project name becomes empty text, so ReportTitle never concatenates null.
            get { return _project.Name ?? string.Empty; }
        }

        #endregion

        #region TreeNumber

        public string TreeNumber
        {
            get
            {
                // Lookups through First require the key to be present, and a missing key throws
                // InvalidOperationException. A present key with a null Value becomes an empty
                // string. Most single-value getters below follow this same pattern.
                var stringKeyValue = _project.Settings.First(item => item.Key == "textBoxTreeNr");
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region ReportDate

        public string ReportDate
        {
            // ToShortDateString formats with the current thread culture, so the same date prints
            // differently under different cultures.
            get { return _project.ReportDate.ToShortDateString(); }
        }

        #endregion

        #region Inspector

        public string Inspector
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "textBoxInspector");
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region ReportNumber

        public string ReportNumber
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "textBoxReportNr");
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region ReportImage

        public BitmapImage ReportImage
        {
            get
            {
                // The stored image bytes are decoded with System.Drawing and re-encoded into a
                // stream that WPF can read. When no bytes are stored, the result is null.
                System.Drawing.Image imageSource = null;
                if (_project.ReportImage != null)
                {
                    imageSource = System.Drawing.Image.FromStream(new MemoryStream(_project.ReportImage));
                }
                // write an image stream from a image source
                if (imageSource != null)
                {
                    var reportImageStream = new System.IO.MemoryStream();
                    // Saving with RawFormat writes the image back in the format its bytes were
                    // decoded from, so a PNG stays a PNG.
                    imageSource.Save(reportImageStream, imageSource.RawFormat);
                    // The System.Drawing image is released here. From this point only the new
                    // stream carries the picture.
                    imageSource.Dispose();
                    // Save leaves the stream position at its end. Rewinding is needed so that the
                    // BitmapImage decoder starts reading at the first byte.
                    reportImageStream.Seek(0, SeekOrigin.Begin);

                    // set and return bitmap image
                    var reportImage = new BitmapImage();
                    // BitmapImage only accepts StreamSource between BeginInit and EndInit, so the
                    // order of these three calls matters.
                    reportImage.BeginInit();
                    reportImage.StreamSource = reportImageStream;
                    reportImage.EndInit();
                    return reportImage;
                }
                return null;
            }
        }

        #endregion

        #region Species

        public string Species
        {
            get
            {
                // Returns the stored selection text unchanged, unlike Location, which maps its
                // stored value to localized text.
                var stringKeyValue = _project.Settings.First(item => item.Key == "cBoxFestigkeit");
                return stringKeyValue.Value ?? string.Empty;
            }

        }

        #endregion

        #region TerrainExponent

        public string TerrainExponent
        {
            get
            {
                // The same txtGelFaktorAlpha value is the exponent of the height ratio in
                // BendingMomentAfterPruning.
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtGelFaktorAlpha");
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region HeightLaminarWindLayer

        public string HeightLaminarWindLayer
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtBodengrenzschicht");
                // The unit is appended even when the value is empty, giving " m". Every
                // unit-suffixed getter below behaves the same way.
                return (stringKeyValue.Value ?? string.Empty) + " m";
            }
        }

        #endregion

        #region Location

        public string Location
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "cBoxGelaendefaktor");
                // C# string switches compare ordinally, so matching on the stored English text is
                // exact and case-sensitive. Any other value, including an empty one, gives an
                // empty string. Each case reads a resource from the ReportStrings dictionary for
                // the current LocalizeDictionary culture, which is why NotifyUILanguageChange
                // re-raises Location.
                switch (stringKeyValue.Value ?? string.Empty)
                {
                    case "Free landscape":
                        // The as-cast turns a resource that is not a string into null.
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationFreeLandscape", LocalizeDictionary.Instance.Culture) as string;
                    case "Free landscape hilly":
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationFreeLandscapeHilly", LocalizeDictionary.Instance.Culture) as string;
                    case "Small city":
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationSmallCity", LocalizeDictionary.Instance.Culture) as string;
                    case "City":
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationCity", LocalizeDictionary.Instance.Culture) as string;
                    case "Big city":
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationBigCity", LocalizeDictionary.Instance.Culture) as string;
                    case "Big city hilly":
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationBigCityHilly", LocalizeDictionary.Instance.Culture) as string;
                    case "Metropolis":
                        return LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "LocationMetropolis", LocalizeDictionary.Instance.Culture) as string;
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion

        #region YieldStrengthUnderCompression

        public string YieldStrengthUnderCompression
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtFestigkeit");
                // The unit suffix is fixed text. The stored number is neither converted nor
                // validated.
                return (stringKeyValue.Value ?? string.Empty) + " kN/cm²";
            }
        }

        #endregion

        #region ElasticityLimit

        public string ElasticityLimit
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtElastGrenze");
                // Shown with a percent sign. The same txtElastGrenze value is the numerator of the
                // rupture formulas in PModelWindspeed and SecurityAgainstRuptureAfterPruning.
                return (stringKeyValue.Value ?? string.Empty) + " %";
            }
        }

        #endregion

        #region DragCoefficient

        public string DragCoefficient
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtCwWert");
                // txtCwWert is also a factor in every wvq product below and in the moment term of
                // RemainingWallThickness.
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region Height

        public string Height
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "textBoxTreeHeight");
                // textBoxTreeHeight is also the baseline that TreeHeightAfterPruning subtracts
                // from.
                return (stringKeyValue.Value ?? string.Empty) + " m";
            }
        }

        #endregion

        #region Dtrunk

        public bool ShowDtrunk
        {
            get
            {
                // Reads the same key as ShowTheoreticalRotDiameter, but through First. A missing
                // key therefore throws here, while that getter returns false.
                var stringKeyValue = _project.Settings.First(item => item.Key == "checkBoxShowTheoreticalRotDiameter");
                // A null value counts as true. bool.Parse accepts "True" or "False" in any letter
                // case and throws on any other text.
                return bool.Parse(stringKeyValue.Value ?? bool.TrueString);
            }
        }

        public string Dtrunk
        {
            get
            {
                // The bark label is localized, which is why NotifyUILanguageChange re-raises
                // Dtrunk.
                var bark = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "BarkThickness", LocalizeDictionary.Instance.Culture) as string;
                var siaStep = _project.Settings.First(item => item.Key == "comboBoxSiaStep").Value;
                // Without a siaStep there are no step-specific keys to read, so the line stays
                // empty.
                if (!string.IsNullOrEmpty(siaStep))
                {
                    // Step keys are formed by appending the siaStep text untrimmed. For example,
                    // step "2" reads txtStammSchnitt2, txtHoehe2 and txtBarkSchnitt2.
                    // SecurityBasic and RemainingWallThickness trim the step first.
                    var dtrunk = _project.Settings.First(item => item.Key == "txtStammSchnitt" + siaStep).Value ?? string.Empty;
                    var height = _project.Settings.First(item => item.Key == "txtHoehe" + siaStep).Value ?? string.Empty;
                    var barkThickness = _project.Settings.First(item => item.Key == "txtBarkSchnitt" + siaStep).Value ?? string.Empty;
                    // Example: the values 45, 2 and 1.3 give "45 cm (2 cm <bark label>, 1.3 m)".
                    // Empty values leave gaps but still keep the units.
                    return $"{dtrunk} cm ({barkThickness} cm {bark}, {height} m)";
                }
                return string.Empty;
            }
        }

        #endregion

        #region ForceCenter

        public string ForceCenter
        {
            get
            {
                // txtLastSchwerPunkt is the height that the wvq product in PModelWindspeed
                // multiplies by. ForceCenterAfterPruning and RemainingWallThickness also compare
                // against it.
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtLastSchwerPunkt");
                return (stringKeyValue.Value ?? string.Empty) + " m";
            }
        }

        #endregion

        #region CrownArea

        public string CrownArea
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtKronenFlaeche");
                return (stringKeyValue.Value ?? string.Empty) + " m²";
            }
        }

        #endregion

        #region WindspeedForceCenter

        public string WindspeedForceCenter
        {
            get
            {
                // Uses the same key and format as Windspeed; both show txtWindspeed with " m/s".
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtWindspeed");
                return (stringKeyValue.Value ?? string.Empty) + " m/s";
            }
        }

        #endregion

        #region AirPressure

        public string AirPressure
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtLuftdruck");
                return (stringKeyValue.Value ?? string.Empty) + " mb";
            }
        }

        #endregion

        #region AirTemperature

        public string AirTemperature
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtTemperatur");
                return (stringKeyValue.Value ?? string.Empty) + " °C";
            }
        }

        #endregion

        #region AirDensity

        public string AirDensity
        {
            get
            {
                // Apart from this getter, only RemainingWallThickness reads the stored density.
                // The other calculations derive their own density from txtLuftdruck and
                // txtTemperatur.
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtLiftdichte");
                return (stringKeyValue.Value ?? string.Empty) + " kg/m³";
            }
        }

        #endregion

        #region WindGustFactor

        public string WindGustFactor
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtBoenfaktor");
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region TreeSwingingFactor

        public string TreeSwingingFactor
        {
            get
            {
                // Multiplied with the gust factor inside the squared speed term of
                // BendingMomentAfterPruning.
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtFrequenzfaktor");
                return stringKeyValue.Value ?? string.Empty;
            }
        }

        #endregion

        #region HeightDummyLoad

        public string HeightDummyLoad
        {
            get
            {
                // txtLastEinleitungsPunkt is the divisor that turns wvq into V_0 in
                // PModelWindspeed and in SecurityAgainstRuptureAfterPruning.
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtLastEinleitungsPunkt");
                return (stringKeyValue.Value ?? string.Empty) + " m";
            }
        }

        #endregion
        
        #region AnchorPointDistance

        public string AnchorPointDistance
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtAnkerung");
                return (stringKeyValue.Value ?? string.Empty) + " m";
            }
        }

        #endregion

        #region AnchorHeightCorrection

        public string AnchorHeightCorrection
        {
            get
            {
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtAnkerungKorrektur");
                return (stringKeyValue.Value ?? string.Empty) + " m";
            }
        }

        #endregion

        #region BendingMoment

        public string BendingMoment
        {
            get
            {
                // txtLastAmStammKN is the reference that BendingMomentAfterPruning expresses its
                // percentage change against.
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtLastAmStammKN");
                return (stringKeyValue.Value ?? string.Empty) + " kNm";
            }
        }

        #endregion

        #region BendingMomentAfterPruning

        public string BendingMomentAfterPruning
        {
            get
            {
                // All eleven values must be present and parse as numbers in the current culture,
                // because a null or empty value makes double.Parse throw. ShowAfterPruningValues
                // reports whether the two pruning inputs used here are filled.
                var bendingMoment = _project.Settings.First(item => item.Key == "txtLastAmStammKN").Value;
                var pressure = _project.Settings.First(item => item.Key == "txtLuftdruck").Value;
                var temperature = _project.Settings.First(item => item.Key == "txtTemperatur").Value;
                var frequencyFactor = _project.Settings.First(item => item.Key == "txtFrequenzfaktor").Value;
                var gustFactor = _project.Settings.First(item => item.Key == "txtBoenfaktor").Value;
                var heightLaminarWindLayer = _project.Settings.First(item => item.Key == "textBoxWindSpeedHeightLaminarWindLayer").Value;
                var pruningForceCenterHeight = _project.Settings.First(item => item.Key == "textBoxPruningForceCenterHeight").Value;
                var heightBoundaryLayer = _project.Settings.First(item => item.Key == "txtBodengrenzschicht").Value;
                var cGelFaktorAlfa = _project.Settings.First(item => item.Key == "txtGelFaktorAlpha").Value;
                var pruningCrownArea = _project.Settings.First(item => item.Key == "textBoxPruningCrownArea").Value;
                var cwValue = _project.Settings.First(item => item.Key == "txtCwWert").Value;
                // Density from pressure and temperature: millibar times 100 gives pascals, and °C
                // plus 273.15 gives kelvin. The pressure is then divided by 287.058 times that
                // temperature. Example: 1013 mb and 15 °C give 101300 / (287.058 × 288.15) ≈
                // 1.225.
                var rho = 100 * double.Parse(pressure) / (287.058 * (double.Parse(temperature) + 273.15));
                // Squared speed term: (frequency × gust × textBoxWindSpeedHeightLaminarWindLayer
                // value × (pruned force-center height / boundary height)^alpha)². Example: 1 × 1.5
                // × 20 × (10/10)^0.2 = 30, and 30 squared is 900.
                var vqfs = Math.Pow(double.Parse(frequencyFactor) * double.Parse(gustFactor) * double.Parse(heightLaminarWindLayer) * Math.Pow(double.Parse(pruningForceCenterHeight) / double.Parse(heightBoundaryLayer), double.Parse(cGelFaktorAlfa)), 2);
                // Multiplies pruned crown area, pruned force-center height, drag coefficient,
                // density and the squared term, then halves the product. The result is divided by
                // 10000, scaled by 9.81 and rounded to 2 decimals. Example: 100 × 10 × 0.25 ×
                // 1.225 × 900 × 0.5 / 10000 × 9.81 ≈ 135.19.
                var wvq = Math.Round(double.Parse(pruningCrownArea) * double.Parse(pruningForceCenterHeight) * double.Parse(cwValue) * rho * vqfs * 0.5 / 10000.0 * 9.81, 2);
                // The bracket shows (wvq / stored moment − 1) × 100, rounded to a whole number, so
                // a reduction appears as negative. Example: 80 against 100 gives "80 kNm (-20 %)".
                return $"{wvq} kNm ({Math.Round((1.0 - wvq / double.Parse(bendingMoment)) * -100.0, 0)} %)";
            }
        }

        #endregion

        #region ShowBrakeSecurityDecline

        public bool ShowBrakeSecurityDecline
        {
            get
            {
                // Unlike the First-based getters, a missing key is tolerated here and yields
                // false. A present key with a null Value counts as true.
                var stringKeyValues = _project.Settings.Where(item => item.Key == "checkBoxShowBrakeSecurityDecline");
                if (stringKeyValues.Count() == 0)
                    return false;
                // If the key occurs more than once, only the first matching entry counts.
                var stringKeyValue = stringKeyValues.First();
                return bool.Parse(stringKeyValue.Value ?? bool.TrueString);
            }
        }
        #endregion

        #region ShowTheoreticalRotDiameter

        public bool ShowTheoreticalRotDiameter
        {
            get
            {
                // Follows the same tolerant missing-key rule as ShowBrakeSecurityDecline.
                var stringKeyValues = _project.Settings.Where(item => item.Key == "checkBoxShowTheoreticalRotDiameter");
                if (stringKeyValues.Count() == 0)
                    return false;
                var stringKeyValue = stringKeyValues.First();
                return bool.Parse(stringKeyValue.Value ?? bool.TrueString);
            }
        }
        #endregion

        #region ShowFooterShort

        public bool ShowFooterShort
        {
            get
            {
                // Short and long footers are read independently, so both can be true at once, or
                // neither.
                var stringKeyValues = _project.Settings.Where(item => item.Key == "checkBoxShowFooterShort");
                if (stringKeyValues.Count() == 0)
                    return false;
                var stringKeyValue = stringKeyValues.First();
                return bool.Parse(stringKeyValue.Value ?? bool.TrueString);
            }
        }
        #endregion

        #region ShowFooterLong

        public bool ShowFooterLong
        {
            get
            {
                // Independent of ShowFooterShort. Nothing in this class forces exactly one footer
                // on.
                var stringKeyValues = _project.Settings.Where(item => item.Key == "checkBoxShowFooterLong");
                if (stringKeyValues.Count() == 0)
                    return false;
                var stringKeyValue = stringKeyValues.First();
                return bool.Parse(stringKeyValue.Value ?? bool.TrueString);
            }
        }
        #endregion
        #region CrownAreaAfterPruning

        public string CrownAreaAfterPruning
        {
            get
            {
                var pruningCrownArea = _project.Settings.First(item => item.Key == "textBoxPruningCrownArea").Value ?? string.Empty;
                var crownArea = _project.Settings.First(item => item.Key == "txtKronenFlaeche").Value ?? string.Empty;
                // Only the pruned value decides whether text is shown. Once it is set,
                // txtKronenFlaeche must parse too. Example: 80 against 100 gives (1 − 0.8) × −100
                // = −20, so the result is "80 m² (-20 %)".
                if (!string.IsNullOrEmpty(pruningCrownArea))
                    return $"{pruningCrownArea} m² ({Math.Round((1.0 - double.Parse(pruningCrownArea) / double.Parse(crownArea)) * -100.0, 0)} %)";
                else
                    return string.Empty;
            }
        }

        #endregion

        #region ForceCenterAfterPruning

        public string ForceCenterAfterPruning
        {
            get
            {
                var pruningForceCenterHeight = _project.Settings.First(item => item.Key == "textBoxPruningForceCenterHeight").Value ?? string.Empty;
                var forceCenter = _project.Settings.First(item => item.Key == "txtLastSchwerPunkt").Value ?? string.Empty;
                // The bracket holds the signed difference, pruned minus original, rounded to 2
                // decimals. Example: 9.5 and 10 give "9.5 m (-0.5 m)".
                if (!string.IsNullOrEmpty(pruningForceCenterHeight))
                    return $"{pruningForceCenterHeight} m ({Math.Round(double.Parse(pruningForceCenterHeight) - double.Parse(forceCenter), 2)} m)";
                else
                    return string.Empty;
            }
        }

        #endregion

        #region TreeHeightAfterPruning

        public string TreeHeightAfterPruning
        {
            get
            {
                var pruningTreeHeightAfterPruning = _project.Settings.First(item => item.Key == "textBoxTreeHeightAfterPruning").Value ?? string.Empty;
                var treeHeight = _project.Settings.First(item => item.Key == "textBoxTreeHeight").Value ?? string.Empty;
                // Uses the same signed-difference format as ForceCenterAfterPruning, measured
                // against textBoxTreeHeight. Example: 18 and 20 give "18 m (-2 m)".
                if (!string.IsNullOrEmpty(pruningTreeHeightAfterPruning))
                    return $"{pruningTreeHeightAfterPruning} m ({Math.Round(double.Parse(pruningTreeHeightAfterPruning) - double.Parse(treeHeight), 2)} m)";
                else
                    return string.Empty;
            }
        }

        #endregion

        #region TorsionMoment

        public string TorsionMoment
        {
            get
            {
                var torsionMoment = _project.Settings.First(item => item.Key == "textBoxTorsionMoment").Value ?? string.Empty;
                // There is no empty check, so an unset value still renders as " kNm".
                return $"{torsionMoment} kNm";
            }
        }

        #endregion

        #region TorsionMomentAfterPruning

        public string TorsionMomentAfterPruning
        {
            get
            {
                var pruningTorsionMoment = _project.Settings.First(item => item.Key == "textBoxTorsionMomentAfterPruning").Value ?? string.Empty;
                // Rendered whether or not pruning data exists. ShowAfterPruningValues, not this
                // getter, tests whether the value is filled.
                return $"{pruningTorsionMoment} kNm";
            }
        }

        #endregion

        #region ShowAfterPruningValues

        public bool ShowAfterPruningValues
        {
            get
            {
                var pruningCrownArea = _project.Settings.First(item => item.Key == "textBoxPruningCrownArea").Value ?? string.Empty;
                var pruningForceCenterHeight = _project.Settings.First(item => item.Key == "textBoxPruningForceCenterHeight").Value ?? string.Empty;
                var torsionMomentAfterPruning = _project.Settings.First(item => item.Key == "textBoxTorsionMomentAfterPruning").Value ?? string.Empty;
                // True only when all three pruning inputs are non-empty. The tree height after
                // pruning is not part of this test.
                if (!string.IsNullOrEmpty(pruningCrownArea) && !string.IsNullOrEmpty(pruningForceCenterHeight) && !string.IsNullOrEmpty(torsionMomentAfterPruning))
                    return true;
                else
                    return false;
            }
        }

        #endregion

        #region ShowSecurityAgainstUprootingRuptureAfterPruning

        public bool ShowSecurityAgainstUprootingRuptureAfterPruning
        {
            get
            {
                // The three Show…AfterPruning flags split one decision by which after-pruning
                // result is not "0 %". Both non-zero selects this combined flag. Only uprooting
                // non-zero selects ShowSecurityAgainstUprootingAfterPruning, and only rupture
                // non-zero selects ShowSecurityAgainstRuptureAfterPruning. Both zero leaves all
                // three false, so at most one flag is ever true. A missing checkbox key throws; a
                // null value counts as true.
                var show = bool.Parse(_project.Settings.First(item => item.Key == "checkBoxShowSecurityAfterPruning").Value ?? bool.TrueString);
                // "0 %" is returned both for missing inputs and for a computed value that rounds
                // to zero. Short-circuiting means the two after-pruning calculations only run when
                // the pruning values are filled and the checkbox is on. In that case txtWindspeed
                // must parse as a number.
                if (ShowAfterPruningValues && show && SecurityAgainstRuptureAfterPruning != "0 %" && SecurityAgainstUprootingAfterPruning != "0 %")
                    return true;
                else
                    return false;
            }
        }

        #endregion

        #region ShowSecurityAgainstUprootingAfterPruning

        public bool ShowSecurityAgainstUprootingAfterPruning
        {
            get
            {
                var show = bool.Parse(_project.Settings.First(item => item.Key == "checkBoxShowSecurityAfterPruning").Value ?? bool.TrueString);
                // The uprooting-only branch: rupture has no result while uprooting has one.
                if (ShowAfterPruningValues && show && SecurityAgainstRuptureAfterPruning == "0 %" && SecurityAgainstUprootingAfterPruning != "0 %")
                    return true;
                else
                    return false;
            }
        }

        #endregion

        #region ShowSecurityAgainstRuptureAfterPruning

        public bool ShowSecurityAgainstRuptureAfterPruning
        {
            get
            {
                var show = bool.Parse(_project.Settings.First(item => item.Key == "checkBoxShowSecurityAfterPruning").Value ?? bool.TrueString);
                // The rupture-only branch: rupture has a result while uprooting does not.
                if (ShowAfterPruningValues && show && SecurityAgainstRuptureAfterPruning != "0 %" && SecurityAgainstUprootingAfterPruning == "0 %")
                    return true;
                else
                    return false;
            }
        }

        #endregion

        #region PModelInclination

        public PlotModel PModelInclination
        {
            get
            {
                // All labels are read from localized resources on every build. Re-raising
                // PModelInclination after a culture change therefore produces new titles and
                // legend text.
                var title = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "InclinationVsLoad", LocalizeDictionary.Instance.Culture) as string;
                var inclination = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Inclination", LocalizeDictionary.Instance.Culture) as string;
                var load = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Load", LocalizeDictionary.Instance.Culture) as string;

                // A new model replaces the previous one on each read. Nothing from an earlier
                // build is reused.
                _pmodelInclination = new PlotModel { Title = title };
                _pmodelInclination.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = load, Unit = "kg", MajorGridlineStyle = LineStyle.Dash, MajorGridlineThickness = 1.0 });
                _pmodelInclination.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Title = inclination, Unit = "°", MajorGridlineStyle = LineStyle.Dash, MajorGridlineThickness = 1.0 });

                // configuration
                _pmodelInclination.PlotMargins = new OxyThickness(3);
                // OxyThickness takes its four values in the order left, top, right, bottom.
                _pmodelInclination.Padding = new OxyThickness(0, 4, 5, 2);
                _pmodelInclination.LegendFontSize = 10;
                _pmodelInclination.TitleFontSize = 13;
                _pmodelInclination.TitleFontWeight = 10000;
                _pmodelInclination.LegendPosition = LegendPosition.BottomRight;
                _pmodelInclination.LegendPlacement = LegendPlacement.Inside;
                _pmodelInclination.LegendOrientation = LegendOrientation.Vertical;
                _pmodelInclination.LegendMargin = 2;
                _pmodelInclination.LegendPadding = 2;

                // create series
                var lineSeries1 = new LineSeries { Title = $"{inclination} 1", MarkerType = MarkerType.Diamond };
                // One series per inclination sensor, 1 to 4. The number in each title is also the
                // sensor id later passed to SecurityAgainstUprootingFunction.
                var lineSeries2 = new LineSeries { Title = $"{inclination} 2", MarkerType = MarkerType.Diamond };
                var lineSeries3 = new LineSeries { Title = $"{inclination} 3", MarkerType = MarkerType.Diamond };
                var lineSeries4 = new LineSeries { Title = $"{inclination} 4", MarkerType = MarkerType.Diamond };

                // get data
                for (int i = 1; i <= 10; i++)
                {
                    // Scans pulling steps 1 to 10. Each txtRealeZugKraft key must be present. A
                    // step with an empty pull force is skipped for all four sensors, and its
                    // inclination keys are not read. For the other steps, all four inclination
                    // keys must be present.
                    var zugkraft = _project.Settings.First(item => item.Key == $"txtRealeZugKraft{i}").Value;
                    if (!string.IsNullOrEmpty(zugkraft))
                    {
                        var inc1 = _project.Settings.First(item => item.Key == $"txtInclination{i}").Value;
                        if (!string.IsNullOrEmpty(inc1))
                            lineSeries1.Points.Add(new DataPoint(Math.Abs(Convert.ToDouble(zugkraft) * 1000.0), Math.Abs(Convert.ToDouble(inc1))));

                        var inc2 = _project.Settings.First(item => item.Key == $"txtInclination_2_{i}").Value;
                        if (!string.IsNullOrEmpty(inc2))
                            lineSeries2.Points.Add(new DataPoint(Math.Abs(Convert.ToDouble(zugkraft) * 1000.0), Math.Abs(Convert.ToDouble(inc2))));

                        var inc3 = _project.Settings.First(item => item.Key == $"txtInclination_3_{i}").Value;
                        if (!string.IsNullOrEmpty(inc3))
                            lineSeries3.Points.Add(new DataPoint(Math.Abs(Convert.ToDouble(zugkraft) * 1000.0), Math.Abs(Convert.ToDouble(inc3))));

                        var inc4 = _project.Settings.First(item => item.Key == $"txtInclination_4_{i}").Value;
                        if (!string.IsNullOrEmpty(inc4))
                            lineSeries4.Points.Add(new DataPoint(Math.Abs(Convert.ToDouble(zugkraft) * 1000.0), Math.Abs(Convert.ToDouble(inc4))));
                    }
                }
                // add series
                if (lineSeries1.Points.Count > 0)
                {
                    // The origin is prepended only to series that received data, so each drawn
                    // curve starts at zero load and zero inclination. Series with no points are
                    // left out of the chart.
                    lineSeries1.Points.Insert(0, new DataPoint(0.0, 0.0));
                    // The legend gets the sensor's uprooting security at the selected pulling
                    // step, for example "<Inclination> 1, S=150%". The comboBoxPullingStep value
                    // must be set, because it is trimmed in that call.
                    lineSeries1.Title += $", S={SecurityAgainstUprootingFunction("1")}";
                    _pmodelInclination.Series.Add(lineSeries1);
                }

                if (lineSeries2.Points.Count > 0)
                {
                    lineSeries2.Points.Insert(0, new DataPoint(0.0, 0.0));
                    lineSeries2.Title += $", S={SecurityAgainstUprootingFunction("2")}";
                    _pmodelInclination.Series.Add(lineSeries2);
                }

                if (lineSeries3.Points.Count > 0)
                {
                    lineSeries3.Points.Insert(0, new DataPoint(0.0, 0.0));
                    lineSeries3.Title += $", S={SecurityAgainstUprootingFunction("3")}";
                    _pmodelInclination.Series.Add(lineSeries3);
                }

                // Series are added in sensor order 1 to 4, which fixes the legend order.
                if (lineSeries4.Points.Count > 0)
                {
                    lineSeries4.Points.Insert(0, new DataPoint(0.0, 0.0));
                    lineSeries4.Title += $", S={SecurityAgainstUprootingFunction("4")}";
                    _pmodelInclination.Series.Add(lineSeries4);
                }

                return _pmodelInclination;
            }
        }

        #endregion

        #region PModelDistension

        public PlotModel PModelDistension
        {
            get
            {
                var title = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "DistensionVsLoad", LocalizeDictionary.Instance.Culture) as string;
                var distension = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Distension", LocalizeDictionary.Instance.Culture) as string;
                var load = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Load", LocalizeDictionary.Instance.Culture) as string;

                _pmodelDistension = new PlotModel { Title = title, LegendPosition = LegendPosition.BottomLeft };
                _pmodelDistension.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = load, Unit = "kg", MajorGridlineStyle = LineStyle.Dash, MajorGridlineThickness = 1.0 });
                // The y axis is labelled "1000/mm". Values are plotted as stored, with only their
                // sign removed.
                _pmodelDistension.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Title = distension, Unit = "1000/mm", MajorGridlineStyle = LineStyle.Dash, MajorGridlineThickness = 1.0 });

                // configuration
                _pmodelDistension.PlotMargins = new OxyThickness(3);
                _pmodelDistension.Padding = new OxyThickness(5, 4, 2,2);
                _pmodelDistension.LegendFontSize = 8;
                _pmodelDistension.TitleFontSize = 13;
                _pmodelDistension.TitleFontWeight = 10000;
                _pmodelDistension.LegendPosition = LegendPosition.BottomRight;
                _pmodelDistension.LegendPlacement = LegendPlacement.Inside;
                _pmodelDistension.LegendOrientation = LegendOrientation.Vertical;
                _pmodelDistension.LegendMargin = 2;
                _pmodelDistension.LegendPadding = 2;

                // Series are created first from the sensor table and filled later. Each series'
                // Tag holds its txtESNr value, which links the series to the txtDehnung keys.
                var lineSeries = new Collection<LineSeries>();
                // load series
                {
                    // create series according to esId, and add those series to the collection
                    for (var j = 1; j <= 8; j++)
                    {
                        // Each of slots 1 to 8 needs both a sensor id and a sensor length to
                        // produce a series. The legend shows the id, the rupture security for that
                        // id at the selected pulling step, and the length. Example: "<Distension>
                        // 3, S=120%, l=20mm".
                        var esId = _project.Settings.First(item => item.Key == $"txtESNr{j}").Value;
                        var esLength = _project.Settings.First(item => item.Key == $"txtSensorLaenge{j}").Value;
                        if (!string.IsNullOrEmpty(esLength) && !string.IsNullOrEmpty(esId))
                        {
                            var title2 = $"{distension} {esId}, S={SecurityAgainstRuptureFunction(esId)}, l={esLength}mm";
                            lineSeries.Add(new LineSeries { Title = title2, MarkerType = MarkerType.Diamond, Tag = esId });
                        }
                    }
                }
                // With no configured sensor, the chart is returned with axes only and no readings
                // are read.
                if (lineSeries.Count > 0)
                {
                    // Uses the same 10 pulling steps as the inclination chart; steps without a
                    // pull force are skipped.
                    for (int i = 1; i <= 10; i++)
                    {
                        var zugkraft = _project.Settings.First(item => item.Key == $"txtRealeZugKraft{i}").Value;
                        if (!string.IsNullOrEmpty(zugkraft))
                        {
                            for (int k = 1; k <= 8; k++)
                            {
                                // Keys are txtDehnung, then the sensor number k, then the step i.
                                // For example, sensor 3 at step 10 reads txtDehnung310.
                                var distensionValue = _project.Settings.First(item => item.Key == $"txtDehnung{k}{i}").Value;
                                // Empty values and the literal "0" are skipped, so a zero reading
                                // adds no point. In the inclination chart, by contrast, zero
                                // inclinations are plotted.
                                if (!string.IsNullOrEmpty(distensionValue) && distensionValue != "0")
                                {
                                    // Readings for sensor number k go to the series whose Tag
                                    // equals k as text. A sensor number with readings must
                                    // therefore appear as some slot's txtESNr value, or First
                                    // throws. If two slots share an id, only the first of those
                                    // series receives points.
                                    lineSeries.First(item => (string)item.Tag == k.ToString()).Points.Add(new DataPoint(Math.Abs(Convert.ToDouble(zugkraft) * 1000.0), Math.Abs(Convert.ToDouble(distensionValue))));
                                }
                            }
                        }
                    }
                    // add lineSeries to the plotModel
                    foreach (var linSer in lineSeries)
                    {
                        // Series without readings are dropped. The others get the origin
                        // prepended, as in the inclination chart.
                        if (linSer.Points.Count > 0)
                        {
                            linSer.Points.Insert(0, new DataPoint(0.0, 0.0));
                            _pmodelDistension.Series.Add(linSer);
                        }
                    }
                }

                return _pmodelDistension;
            }
        }

        #endregion

        #region PModelWindspeed

        public PlotModel PModelWindspeed
        {
            get
            {
              // The axes are swapped relative to the other charts: safety is on the horizontal
              // axis and wind speed in m/s on the vertical one.
              _pmodelWindspeed = new PlotModel {
                    Title = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "WindspeedVsSafety", LocalizeDictionary.Instance.Culture) as string,
                    LegendPosition = LegendPosition.BottomRight,
                    LegendPlacement = LegendPlacement.Inside,
                    LegendOrientation = LegendOrientation.Vertical
                };
                var safety = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Safety", LocalizeDictionary.Instance.Culture) as string;
                _pmodelWindspeed.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = safety, MajorGridlineStyle = LineStyle.Dash, MajorGridlineThickness = 1.0 });
                var wSpeed = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "WindspeedShort", LocalizeDictionary.Instance.Culture) as string;
                _pmodelWindspeed.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Left,
                    Title = wSpeed,
                    Unit = "m/s",
                    MajorGridlineStyle = LineStyle.Dash,
                    MajorGridlineThickness = 1.0
                });

                // configuration
                _pmodelWindspeed.PlotMargins = new OxyThickness(3);
                _pmodelWindspeed.Padding = new OxyThickness(5, 4, 2, 2);
                _pmodelWindspeed.LegendFontSize = 10;
                _pmodelWindspeed.TitleFontSize = 13;
                _pmodelWindspeed.TitleFontWeight = 10000;
                _pmodelWindspeed.LegendMargin = 2;
                _pmodelWindspeed.LegendPadding = 2;

                // load windspeed series
                var inclinationSensor = _project.Settings.First(item => item.Key == "comboBoxInclinationSensor").Value;
                // The selected inclination and tension sensors decide which of the uprooting and
                // rupture curves appear. An empty selection leaves that curve out.
                var serieNameInclination = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Uprooting", LocalizeDictionary.Instance.Culture) as string;
                var sInclination = new LineSeries { Title = serieNameInclination, MarkerType = MarkerType.None };

                var tensionSensor = _project.Settings.First(item => item.Key == "comboBoxTensionSensor").Value;
                var sSeriesNameRupture = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Rupture", LocalizeDictionary.Instance.Culture) as string;
                var sTension = new LineSeries { Title = sSeriesNameRupture, MarkerType = MarkerType.None };

                // comboBoxPullingStep picks the measured step whose force and readings scale every
                // curve.
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                var windSpeedString = _project.Settings.First(item => item.Key == "txtWindspeed").Value;
                // The actual wind speed is parsed before the pulling-step check, so txtWindspeed
                // must hold a number even when no curves are drawn.
                double windSpeed = double.Parse(windSpeedString);
                // Without a pulling step, the chart keeps only its axes: no curves and no
                // wind-speed line.
                if (!string.IsNullOrEmpty(pullingStep))
                {
                    var luftdruck = _project.Settings.First(item => item.Key == "txtLuftdruck").Value;
                    var temperatur = _project.Settings.First(item => item.Key == "txtTemperatur").Value;
                    var frequenzFaktor = _project.Settings.First(item => item.Key == "txtFrequenzfaktor").Value;
                    var boenFaktor = _project.Settings.First(item => item.Key == "txtBoenfaktor").Value;
                    var forceCenter = _project.Settings.First(item => item.Key == "txtLastSchwerPunkt").Value;
                    var bodenschicht = _project.Settings.First(item => item.Key == "txtBodengrenzschicht").Value;
                    var alpha = _project.Settings.First(item => item.Key == "txtGelFaktorAlpha").Value;
                    var kronenFlaeche = _project.Settings.First(item => item.Key == "txtKronenFlaeche").Value;
                    var cWert = _project.Settings.First(item => item.Key == "txtCwWert").Value;
                    var einleitungspunkt = _project.Settings.First(item => item.Key == "txtLastEinleitungsPunkt").Value;
                    var elastGrenze = _project.Settings.First(item => item.Key == "txtElastGrenze").Value;
                    // Pull force of the selected step. It is the measured force in the rupture
                    // formula.
                    var realZugkraft = _project.Settings.First(item => item.Key == $"txtRealeZugKraft{pullingStep.Trim()}").Value;

                    // Sample speeds 15, 17, …, 45 m/s give 16 rows per curve, plus at most one
                    // middle point.
                    for (int wSpeedValue = 15; wSpeedValue <= 45; wSpeedValue += 2)
                    {
                        // Uses the same density formula as BendingMomentAfterPruning. The result
                        // does not depend on the loop speed.
                        var rho = 100 * double.Parse(luftdruck) / (287.058 * (double.Parse(temperatur) + 273.15));

                        var vqfs = Math.Pow(wSpeedValue, 2);
                        // wvq here uses plain v², with no gust, frequency or height-profile
                        // factors and no 9.81 factor. Example at v = 20: 100 × 10 × 0.25 × 1.225 ×
                        // 400 × 0.5 / 10000 = 6.125.
                        var wvq = double.Parse(kronenFlaeche) * double.Parse(forceCenter) * double.Parse(cWert) * rho * vqfs * 0.5 / 10000.0;

                        // V_0 is wvq divided by the txtLastEinleitungsPunkt value. In this chart
                        // only the rupture curves use it.
                        var V_0 = wvq / double.Parse(einleitungspunkt);
                        if (!string.IsNullOrEmpty(inclinationSensor))
                        {
                            // Reads the measured value for the chosen inclination sensor and step.
                            // For example, sensor "2" and step "5" read txtZugLastAmStamm25.
                            var wvqValue = _project.Settings.First(item => item.Key == $"txtZugLastAmStamm{inclinationSensor.Trim()}{pullingStep.Trim()}").Value; // wvq (valueZero)

                            // The uprooting value is the measured value divided by wvq, so it
                            // falls with v²: doubling the wind speed quarters the value.
                            var theoreticalWindspeedInclination = double.Parse(wvqValue) / wvq;

                            // When the actual speed lies in [v, v+2), an extra point at exactly
                            // that speed follows the sample. This keeps the speeds in rising order
                            // and puts a point on the Vreal line. Example: an actual 28 m/s adds a
                            // point after v = 27, and 15 adds one after v = 15, so that speed
                            // appears twice. An actual speed below 15, or at 47 and above, adds
                            // none.
                            sInclination.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeedInclination), wSpeedValue));
                            // add middle point
                            if (wSpeedValue <= windSpeed && (wSpeedValue + 2) > windSpeed)
                            {
                                // wvq and vqfs are declared inside the loop, so recomputing them
                                // at the actual speed only affects this extra point.
                                vqfs = Math.Pow(windSpeed, 2);
                                wvq = double.Parse(kronenFlaeche) * double.Parse(forceCenter) * double.Parse(cWert) * rho * vqfs * 0.5 / 10000.0;
                                theoreticalWindspeedInclination = double.Parse(wvqValue) / wvq;
                                sInclination.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeedInclination), windSpeed));
                            }
                        }

                        if (!string.IsNullOrEmpty(tensionSensor))
                        {
                            // Rupture value = txtElastGrenze / ((txtDehnung reading / 1000) /
                            // (sensor length / 100)) × (step force / V_0). Example: limit 0.25,
                            // reading 50 and length 20 give 0.25 / (0.05 / 0.2) = 1, so the value
                            // equals force / V_0.
                            var theoreticalWindspeed = double.Parse(elastGrenze) / (double.Parse(_project.Settings.First(item => item.Key == $"txtDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value) / 1000 / (double.Parse(_project.Settings.First(item => item.Key == $"txtSensorLaenge{tensionSensor.Trim()}").Value) / 100)) * (double.Parse(realZugkraft) / V_0);

                            sTension.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeed), wSpeedValue));
                            // add middle point
                            if (wSpeedValue <= windSpeed && (wSpeedValue + 2) > windSpeed)
                            {
                                // The middle point recomputes wvq and V_0 at the actual speed but
                                // keeps this iteration's rho, which is the same in every
                                // iteration.
                                wvq = double.Parse(kronenFlaeche) * double.Parse(forceCenter) * double.Parse(cWert) * rho * Math.Pow(windSpeed, 2) * 0.5 / 10000.0;
                                V_0 = wvq / double.Parse(einleitungspunkt);
                                theoreticalWindspeed = double.Parse(elastGrenze) / (double.Parse(_project.Settings.First(item => item.Key == $"txtDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value) / 1000 / (double.Parse(_project.Settings.First(item => item.Key == $"txtSensorLaenge{tensionSensor.Trim()}").Value) / 100)) * (double.Parse(realZugkraft) / V_0);

                                sTension.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeed), windSpeed));
                            }
                        }
                    }

                    var sVreal = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "Vreal", LocalizeDictionary.Instance.Culture) as string;
                    // A horizontal line at the actual wind speed, labelled with the localized
                    // Vreal text. It is added whenever a pulling step is set, even if neither
                    // sensor is selected.
                    _pmodelWindspeed.Annotations.Add(new LineAnnotation
                    {
                        Type = LineAnnotationType.Horizontal,
                        Y = double.Parse(windSpeedString),
                        Text = sVreal,
                        Color = OxyColors.Blue,
                        TextHorizontalAlignment = HorizontalAlignment.Left
                    });

                    // Series are added after the annotation in a fixed order: uprooting, rupture,
                    // then the two after-pruning curves.
                    if (!string.IsNullOrEmpty(inclinationSensor))
                        _pmodelWindspeed.Series.Add(sInclination);
                    // tension sensor
                    if (!string.IsNullOrEmpty(tensionSensor))
                        _pmodelWindspeed.Series.Add(sTension);

                    // secured windspeed after pruning
                    var pruningCrownArea = _project.Settings.First(item => item.Key == "textBoxPruningCrownArea").Value;
                    var pruningForceCenterHeight = _project.Settings.First(item => item.Key == "textBoxPruningForceCenterHeight").Value;

                    // The after-pruning curves need both pruning inputs. They repeat the loop
                    // above with textBoxPruningCrownArea and textBoxPruningForceCenterHeight in
                    // place of txtKronenFlaeche and txtLastSchwerPunkt, and are drawn
                    // dash-dot-dot.
                    if (!string.IsNullOrEmpty(pruningCrownArea) && !string.IsNullOrEmpty(pruningForceCenterHeight))
                    {
                        var sSeriesNameUprooting = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "UprootingAfterPruning", LocalizeDictionary.Instance.Culture) as string;
                        var sInclination2 = new LineSeries { Title = sSeriesNameUprooting, MarkerType = MarkerType.None, LineStyle = LineStyle.DashDotDot };
                        var sSeriesNameRuptureAfterPruning = LocalizeDictionary.Instance.GetLocalizedObject("Alrolio.Report", "ReportStrings", "RuptureAfterPruning", LocalizeDictionary.Instance.Culture) as string;
                        var sTension2 = new LineSeries
                        {
                            Title = sSeriesNameRuptureAfterPruning,
                            MarkerType = MarkerType.None,
                            LineStyle = LineStyle.DashDotDot
                        };

                        for (int wSpeedValue = 15; wSpeedValue <= 45; wSpeedValue += 2)
                        {
                            var rho = 100 * double.Parse(luftdruck) / (287.058 * (double.Parse(temperatur) + 273.15));

                            var vqfs = Math.Pow(wSpeedValue, 2);
                            // Same wvq formula with the pruned area and height. With positive
                            // inputs, a smaller product gives larger uprooting and rupture values
                            // at every speed.
                            var wvq = double.Parse(pruningCrownArea) * double.Parse(pruningForceCenterHeight) * double.Parse(cWert) * rho * vqfs * 0.5 / 10000.0;

                            var V_0 = wvq / double.Parse(einleitungspunkt);
                            if (!string.IsNullOrEmpty(inclinationSensor))
                            {
                                var wvqValue = _project.Settings.First(item => item.Key == $"txtZugLastAmStamm{inclinationSensor.Trim()}{pullingStep.Trim()}").Value; // wvq (valueZero)

                                var theoreticalWindspeedInclination = double.Parse(wvqValue) / wvq;

                                sInclination2.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeedInclination), wSpeedValue));
                                // add middle point
                                if (wSpeedValue <= windSpeed && (wSpeedValue + 2) > windSpeed)
                                {
                                    vqfs = Math.Pow(windSpeed, 2);
                                    wvq = double.Parse(pruningCrownArea) * double.Parse(pruningForceCenterHeight) * double.Parse(cWert) * rho * vqfs * 0.5 / 10000.0;
                                    theoreticalWindspeedInclination = double.Parse(wvqValue) / wvq;
                                    sInclination2.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeedInclination), windSpeed));
                                }
                            }

                            if (!string.IsNullOrEmpty(tensionSensor))
                            {
                                // Same rupture formula as the unpruned curve. Only V_0 differs,
                                // through the pruned wvq.
                                var theoreticalWindspeed = double.Parse(elastGrenze) / (double.Parse(_project.Settings.First(item => item.Key == $"txtDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value) / 1000 / (double.Parse(_project.Settings.First(item => item.Key == $"txtSensorLaenge{tensionSensor.Trim()}").Value) / 100)) * (double.Parse(realZugkraft) / V_0);

                                sTension2.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeed), wSpeedValue));
                                // add middle point
                                if (wSpeedValue <= windSpeed && (wSpeedValue + 2) > windSpeed)
                                {
                                    wvq = double.Parse(pruningCrownArea) * double.Parse(pruningForceCenterHeight) * double.Parse(cWert) * rho * Math.Pow(windSpeed, 2) * 0.5 / 10000.0;
                                    V_0 = wvq / double.Parse(einleitungspunkt);
                                    theoreticalWindspeed = double.Parse(elastGrenze) / (double.Parse(_project.Settings.First(item => item.Key == $"txtDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value) / 1000 / (double.Parse(_project.Settings.First(item => item.Key == $"txtSensorLaenge{tensionSensor.Trim()}").Value) / 100)) * (double.Parse(realZugkraft) / V_0);
                                    sTension2.Points.Add(new DataPoint(Math.Abs(theoreticalWindspeed), windSpeed));
                                }
                            }
                        }
                        // The pruned curves follow the same sensor-selection rule as the unpruned
                        // ones.
                        if (!string.IsNullOrEmpty(inclinationSensor))
                            _pmodelWindspeed.Series.Add(sInclination2);
                        if (!string.IsNullOrEmpty(tensionSensor))
                            _pmodelWindspeed.Series.Add(sTension2);
                    }
                }

                return _pmodelWindspeed;
            }
        }

        #endregion

        #region Windspeed

        public string Windspeed
        {
            get
            {
                // windspeed
                var stringKeyValue = _project.Settings.First(item => item.Key == "txtWindspeed");
                // Uses the same key and format as WindspeedForceCenter.
                return (stringKeyValue.Value ?? string.Empty) + " m/s";
            }
        }

        #endregion

        #region WindspeedInBft

        public string WindspeedInBft
        {
            get
            {
                // windspeedInBft
                var wsBftString = _project.Settings.First(item => item.Key == "textBoxBft").Value;
                wsBftString = wsBftString ?? string.Empty;

                // windspeed
                var wsString = _project.Settings.First(item => item.Key == "txtWindspeed").Value;
                wsString = (wsString ?? string.Empty) + " m/s";

                // Example: Bft "6" and speed "12" give "6 (12 m/s)". With both values empty, the
                // result is " ( m/s)".
                return wsBftString + " (" + wsString + ")";
            }
        }

        #endregion

        #region ShowSecurityBasic

        public bool ShowSecurityBasic
        {
            get
            {
                var siaStep = _project.Settings.First(item => item.Key == "comboBoxSiaStep").Value;
                // True exactly when SecurityBasic has a siaStep to read, that is, when
                // SecurityBasic does not return null.
                if (string.IsNullOrEmpty(siaStep))
                    return false;
                else
                    return true;
            }
        }

        #endregion

        #region SecurityBasic

        public string SecurityBasic
        {
            get
            {
                // security breakage ring
                var siaStep = _project.Settings.First(item => item.Key == "comboBoxSiaStep").Value;
                if (string.IsNullOrEmpty(siaStep))
                    return null;
                else
                {
                    var security = _project.Settings.First(item => item.Key == "txtBruchSichRing" + siaStep.Trim()).Value;
                    // The stored fraction is shown as a percentage, so "1.5" gives "150 %". An
                    // empty stored value shows "??? %" instead.
                    if (!string.IsNullOrEmpty(security))
                        return (double.Parse(security) * 100.0) + " %";
                    else
                        return "??? %";

                }
            }
        }

        #endregion

        #region ShowSecurityAgainstUprooting

        public bool ShowSecurityAgainstUprooting
        {
            get
            {
                var inclinationSensor = _project.Settings.First(item => item.Key == "comboBoxInclinationSensor").Value;
                // Mirrors the null check in SecurityAgainstUprooting.
                if (string.IsNullOrEmpty(inclinationSensor))
                    return false;
                else
                    return true;
            }
        }

        #endregion

        #region SecurityAgainstUprooting

        public string SecurityAgainstUprooting
        {
            get
            {
                // security against uprooting
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                // The pulling step is read before the sensor check but trimmed only in the else
                // branch. It must therefore be set whenever an inclination sensor is selected.
                var inclinationSensor = _project.Settings.First(item => item.Key == "comboBoxInclinationSensor").Value;
                if (string.IsNullOrEmpty(inclinationSensor))
                    return null;
                else
                {
                    // The key is txtStandSich, then the sensor, then the step. For example, sensor
                    // "1" and step "4" give txtStandSich14.
                    var security = _project.Settings.First(item => item.Key == $"txtStandSich{inclinationSensor.Trim()}{pullingStep.Trim()}").Value;
                    if (!string.IsNullOrEmpty(security))
                        return (double.Parse(security) * 100.0) + " %";
                    else
                        return "??? %";

                }
            }
        }

        #endregion

        #region SecurityAgainstUprootingFunction

        public string SecurityAgainstUprootingFunction(string inclinationSensorId)
        {
            // security against uprooting
            var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
            // The sensor comes from the caller; PModelInclination passes "1" to "4". The pulling
            // step must be set, because it is trimmed.
            var security = _project.Settings.First(item => item.Key == $"txtStandSich{inclinationSensorId.Trim()}{pullingStep.Trim()}").Value;
            // No space before the percent sign here ("150%"), while the empty fallback is "??? %".
            if (!string.IsNullOrEmpty(security))
                return (double.Parse(security) * 100.0) + "%";
            else
                return "??? %";
        }

        #endregion

        #region SecurityAgainstUprootingAfterPruning

        public string SecurityAgainstUprootingAfterPruning
        {
            get
            {
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                var inclinationSensor = _project.Settings.First(item => item.Key == "comboBoxInclinationSensor").Value;
                // txtWindspeed is parsed before any check, so a non-numeric value throws even when
                // the result would be "0 %".
                var windspeed = double.Parse(_project.Settings.First(item => item.Key == "txtWindspeed").Value);

                // A missing pulling step or inclination sensor yields "0 %". The Show…AfterPruning
                // flags treat that as no result.
                if (!string.IsNullOrEmpty(pullingStep) && !string.IsNullOrEmpty(inclinationSensor))
                {
                    // before pruning
                    var structureZug = _project.Settings.First(item => item.Key == $"txtZugLastAmStamm{inclinationSensor.Trim()}{pullingStep.Trim()}").Value;
                    var luftdruck = _project.Settings.First(item => item.Key == "txtLuftdruck").Value;
                    var temperatur = _project.Settings.First(item => item.Key == "txtTemperatur").Value;
                    var frequenzFaktor = _project.Settings.First(item => item.Key == "txtFrequenzfaktor").Value;
                    var boenFaktor = _project.Settings.First(item => item.Key == "txtBoenfaktor").Value;
                    var bodenschicht = _project.Settings.First(item => item.Key == "txtBodengrenzschicht").Value;
                    var alpha = _project.Settings.First(item => item.Key == "txtGelFaktorAlpha").Value;
                    var cWert = _project.Settings.First(item => item.Key == "txtCwWert").Value;
                    var einleitungspunkt = _project.Settings.First(item => item.Key == "txtLastEinleitungsPunkt").Value;
                    var stammtoleranz = _project.Settings.First(item => item.Key == "txtElastGrenze").Value;
                    var angezogeneKraft = _project.Settings.First(item => item.Key == $"txtRealeZugKraft{pullingStep.Trim()}").Value;

                    var pruningCrownArea = _project.Settings.First(item => item.Key == "textBoxPruningCrownArea").Value;
                    var pruningForceCenterHeight = _project.Settings.First(item => item.Key == "textBoxPruningForceCenterHeight").Value;

                    if (!string.IsNullOrEmpty(pruningCrownArea) && !string.IsNullOrEmpty(pruningForceCenterHeight))
                    {
                        var rho = 100 * double.Parse(luftdruck) / (287.058 * (double.Parse(temperatur) + 273.15));
                        var vqfs = Math.Pow(windspeed, 2);
                        // The same pruned wvq as in PModelWindspeed, evaluated at the actual wind
                        // speed instead of a sample speed.
                        var wvq = double.Parse(pruningCrownArea) * double.Parse(pruningForceCenterHeight) * double.Parse(cWert) * rho * vqfs * 0.5 / 10000;
                        var theoreticalWindspeedInclination = double.Parse(structureZug) / wvq;
                        // Rounded to a whole percentage. Example: measured value 9.2 and wvq 6.125
                        // give 1.502, shown as "150 %".
                        return Math.Round(theoreticalWindspeedInclination * 100) + " %";
                    }
                    else
                        return "0 %";
                }
                else
                    return "0 %";
            }
        }
 
        #endregion

        #region ShowSecurityAgainstRupture

        public bool ShowSecurityAgainstRupture
        {
            get
            {
                var tensionSensor = _project.Settings.First(item => item.Key == "comboBoxTensionSensor").Value;
                // Mirrors the tension-sensor check in SecurityAgainstRupture.
                if (string.IsNullOrEmpty(tensionSensor))
                    return false;
                else
                    return true;
            }
        }

        #endregion
        
        #region SecurityAgainstRupture

        public string SecurityAgainstRupture
        {
            get
            {
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                // Returns null when either the pulling step or the tension sensor is missing.
                // RemainingWallThickness parses this text, so there it must be a number.
                if (string.IsNullOrEmpty(pullingStep))
                    return null;
                else
                {
                    var tensionSensor = _project.Settings.First(item => item.Key == "comboBoxTensionSensor").Value;
                    if (string.IsNullOrEmpty(tensionSensor))
                        return null;
                    else
                    {
                        // The key is txtBruchSichDehnung, then the sensor, then the step. "??? %"
                        // marks an empty stored value.
                        var security = _project.Settings.First(item => item.Key == $"txtBruchSichDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value;
                        if (!string.IsNullOrEmpty(security))
                            return (double.Parse(security) * 100.0) + " %";
                        else
                            return "??? %";
                    }
                }
            }
        }

        #endregion

        #region SecurityAgainstRuptureFunction

        public string SecurityAgainstRuptureFunction(string tensionSensorId)
        {
            var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
            // Used in the distension legend with the sensor id from txtESNr. There is no space
            // before % here, and the fallback "???%" has none either.
            var security = _project.Settings.First(item => item.Key == $"txtBruchSichDehnung{tensionSensorId.Trim()}{pullingStep.Trim()}").Value;
            if (!string.IsNullOrEmpty(security))
                return (double.Parse(security) * 100.0) + "%";
            else
                return "???%";
        }

        #endregion

        #region SecurityAgainstRuptureAfterPruning

        public string SecurityAgainstRuptureAfterPruning
        {
            get
            {
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                var tensionSensor = _project.Settings.First(item => item.Key == "comboBoxTensionSensor").Value;
                // txtWindspeed is parsed before any check, as in the uprooting counterpart.
                var windspeed = double.Parse(_project.Settings.First(item => item.Key == "txtWindspeed").Value);
                if (!string.IsNullOrEmpty(pullingStep) && !string.IsNullOrEmpty(tensionSensor))
                {
                    // parameters 2
                    var luftdruck = _project.Settings.First(item => item.Key == "txtLuftdruck").Value;
                    var temperatur = _project.Settings.First(item => item.Key == "txtTemperatur").Value;
                    var frequenzFaktor = _project.Settings.First(item => item.Key == "txtFrequenzfaktor").Value;
                    var boenFaktor = _project.Settings.First(item => item.Key == "txtBoenfaktor").Value;
                    var bodenschicht = _project.Settings.First(item => item.Key == "txtBodengrenzschicht").Value;
                    var alpha = _project.Settings.First(item => item.Key == "txtGelFaktorAlpha").Value;
                    var cWert = _project.Settings.First(item => item.Key == "txtCwWert").Value;
                    var einleitungspunkt = _project.Settings.First(item => item.Key == "txtLastEinleitungsPunkt").Value;
                    var stammtoleranz = _project.Settings.First(item => item.Key == "txtElastGrenze").Value;
                    // Reading, sensor length and step force are looked up for the selected sensor
                    // and step. Those keys must be present once both are set.
                    var dehnung = _project.Settings.First(item => item.Key == $"txtDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value;
                    var sensorLaenge = _project.Settings.First(item => item.Key == $"txtSensorLaenge{tensionSensor.Trim()}").Value;
                    var realZugkraft = _project.Settings.First(item => item.Key == $"txtRealeZugKraft{pullingStep.Trim()}").Value;

                    var pruningCrownArea = _project.Settings.First(item => item.Key == "textBoxPruningCrownArea").Value;
                    var pruningForceCenterHeight = _project.Settings.First(item => item.Key == "textBoxPruningForceCenterHeight").Value;

                    if (!string.IsNullOrEmpty(pruningCrownArea) && !string.IsNullOrEmpty(pruningForceCenterHeight))
                    {
                        var rho = 100 * double.Parse(luftdruck) / (287.058 * (double.Parse(temperatur) + 273.15));
                        var vqfs = Math.Pow(windspeed, 2);
                        // Here the division by txtLastEinleitungsPunkt is folded into wvq, which
                        // makes it the V_0 of PModelWindspeed at the actual wind speed. The result
                        // therefore matches, in magnitude, the middle point of the pruned rupture
                        // curve.
                        var wvq = double.Parse(pruningCrownArea) * double.Parse(pruningForceCenterHeight) * double.Parse(cWert) * rho * vqfs * 0.5 / 10000 / double.Parse(einleitungspunkt);
                        var theoreticalWindspeedTension = double.Parse(stammtoleranz) / (double.Parse(dehnung) / 1000 / (double.Parse(sensorLaenge) / 100)) * (double.Parse(realZugkraft) / wvq);
                        // Rounded to a whole percentage. A value between 0 and 0.5 % prints as "0
                        // %", which the Show…AfterPruning flags treat as no result.
                        return Math.Round(theoreticalWindspeedTension * 100) + " %";
                    }
                    else
                        return "0 %";
                }
                else
                    return "0 %";
            }
        }

        #endregion

        #region BrakeSecurity

        public string BrakeSecurity
        {
            get
            {
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                var tensionSensor = _project.Settings.First(item => item.Key == "comboBoxTensionSensor").Value;
                // Requires the pulling step, tension sensor and siaStep to be set, and both stored
                // securities to parse. Nothing here falls back to "??? %".
                var sBruchSichA = double.Parse(_project.Settings.First(item => item.Key == $"txtBruchSichDehnung{tensionSensor.Trim()}{pullingStep.Trim()}").Value) * 100;
                var siaStep = _project.Settings.First(item => item.Key == "comboBoxSiaStep").Value;
                var sBruchSichRing = double.Parse(_project.Settings.First(item => item.Key == "txtBruchSichRing" + siaStep.Trim()).Value) * 100;

                // The result is a difference in percentage points, ring security minus tension
                // security. Example: 2 and 1.5 give 200 − 150, shown as "50 %". It is negative
                // when the tension value is higher.
                return (sBruchSichRing - sBruchSichA) + " %";
            }
        }

        #endregion

        #region RemainingWallThickness

        public string RemainingWallThickness
        {
            get
            {
                // Needs the siaStep and a numeric SecurityAgainstRupture, because both are trimmed
                // or parsed without checks.
                var siaStep = _project.Settings.First(item => item.Key == "comboBoxSiaStep").Value;
                var h = double.Parse(_project.Settings.First(item => item.Key == $"txtHoehe{siaStep.Trim()}").Value);
                var d = double.Parse(_project.Settings.First(item => item.Key == $"txtStammSchnitt{siaStep.Trim()}").Value);
                var brA = double.Parse(_project.Settings.First(item => item.Key == "txtKronenFlaeche").Value);
                var windspeed = double.Parse(_project.Settings.First(item => item.Key == "txtWindspeed").Value);
                // This is the stored density from txtLiftdichte, not the one computed from
                // pressure and temperature in the other calculations.
                var dichte = double.Parse(_project.Settings.First(item => item.Key == "txtLiftdichte").Value);
                var fcK = double.Parse(_project.Settings.First(item => item.Key == "txtLastSchwerPunkt").Value);
                var Cw = double.Parse(_project.Settings.First(item => item.Key == "txtCwWert").Value);
                var Fb3 = double.Parse(_project.Settings.First(item => item.Key == "txtFestigkeit").Value);
                // "150 %" from SecurityAgainstRupture becomes 150 once trailing spaces and percent
                // signs are trimmed, and then 1.5. A null or "??? %" result makes this step throw.
                var nr = double.Parse(SecurityAgainstRupture.TrimEnd(' ', '%')) / 100.0;
                // Example: fcK 12, h 1, area 100, Cw 0.25, density 1.2 and speed 20 give 0.5 × 11
                // × 100 × 0.25 × 1.2 × 400 / 1000 = 66. An h above fcK makes Md13 negative.
                var Md13 = 0.5 * (fcK - h) * brA * Cw * dichte * Math.Pow(windspeed, 2) / 1000.0;
                // Takes the fourth root of d⁴ minus nr × Md13 × 100 × 32 × d / (Fb3 × π). Example:
                // d = 50 gives d⁴ = 6,250,000; if the subtracted term is 2,250,000, the fourth
                // root of 4,000,000 is 44.72.
                var Dr = Math.Pow(Math.Pow(d, 4) - (nr * (Md13 * 100) * 32 * d / (Fb3 * Math.PI)), 0.25);

                // When the subtracted term exceeds d⁴, the base is negative and Math.Pow returns
                // NaN for the 0.25 power. That case is reported as "0 cm".
                if (double.IsNaN(Dr))
                    return "0 cm";
                else
                    return Math.Round(Dr, 2) + " cm";
            }
        }

        #endregion

        #region PullingStepNumber

        public string PullingStepNumber
        {
            get
            {
                var pullingStep = _project.Settings.First(item => item.Key == "comboBoxPullingStep").Value;
                // Example: step " 3" with force "1.5" gives "3 (1.5 t)". The step is trimmed, the
                // force is shown as stored.
                var pullingForce = _project.Settings.First(item => item.Key == $"txtRealeZugKraft{pullingStep.Trim()}").Value;
                return pullingStep.Trim() + " (" + pullingForce + " t)";
            }
        }

        #endregion

        #region TensionSensorNumber


        public string TensionSensorNumber
        {
            get
            {
                // Returns the raw selection text, which may be null. It is not trimmed, unlike its
                // use in keys elsewhere.
                return _project.Settings.First(item => item.Key == "comboBoxTensionSensor").Value;
            }
        }

        #endregion

        #region ProjectSummary

        public string ProjectSummary
        {
            get
            {
                // Returned as stored, so a null summary stays null rather than becoming empty
                // text.
                return _project.Settings.First(item => item.Key == "textBoxSummary").Value;
            }
        }

        #endregion

        #region IsLicensed

        public bool IsLicensed
        {
            get
            {
                // Read from App on every access, not captured in the constructor like the project.
                return App.IsLicensed;
            }
        }

        #endregion

        #region ReportTitle

        public string ReportTitle
        {
            get
            {
                // Both variants share the same prefix and project name. Unlicensed copies get an
                // evaluation marker appended.
                if (App.IsLicensed)
                    return "ALROLIO - Report " + ProjectName;
                else
                    return "ALROLIO - Report " + ProjectName + "   === Evaluation Copy ===";
            }
        }

        #endregion

        #endregion // Properties

        // public functions
        #region NotifyUILanguageChange

        public void NotifyUILanguageChange()
        {
            // These five are the only getters that read LocalizeDictionary. Re-raising them makes
            // bindings fetch the localized location text, the three charts with their titles and
            // legends, and the bark label again.
            RaisePropertyChanged("Location");
            RaisePropertyChanged("PModelInclination");
            RaisePropertyChanged("PModelDistension");
            RaisePropertyChanged("PModelWindspeed");
            RaisePropertyChanged("Dtrunk");
        }

        #endregion // NotifyUILanguageChange


    } // public class AlrolioReportViewModel
} // namespace Alrolio.Report
