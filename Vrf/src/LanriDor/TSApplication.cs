using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanriDor.Classes;
using LanriDor.Components;

namespace LanriDor {
   /// <summary>
   /// The one application object: the language settings, the translator and the catalogue, the
   /// active project, and the system updates the main window records as undoable steps.
   /// </summary>
   public class TSApplication {

      private const string DefaultLanguage = "English";
      private const string LanguageFileName = "language.ini";

      private static TSApplication _instance;

      /// <summary>
      /// Created on first use from the language settings and the catalogue files under the
      /// application directory.
      /// </summary>
      public static TSApplication Instance {
         get { return _instance ?? (_instance = new TSApplication()); }
         set { _instance = value; }
      }

      public TSData TALVATOData;
      public TTranslator translator;
      public TTranslatedText txt;
      public TProject ActiveProject;

      public string currentLanguage = DefaultLanguage;
      public int CountryID;
      public bool isLocalized;
      public bool printAllSystems = true;
      public bool LimitCapacityRatioRange;

      public string OpenFileDialogFilter = "Images and PDF files|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.emf;*.wmf;*.pdf|All files|*.*";

      /// <summary>
      /// The texts of the running instance.
      /// </summary>
      public static TTranslatedText txt_s {
         get { return Instance.txt; }
      }

      /// <summary>
      /// Reads the language from the user's language.ini, refreshed from the one installed beside
      /// the program when that one is newer, then loads the translations and the catalogue files.
      /// </summary>
      public TSApplication() {
         var userLanguage = new LoadLanguageHelper(Path.Combine(CompanyRelatedConstants.InternalFilesDirectory, LanguageFileName));
         var installedLanguage = new LoadLanguageHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LanguageFileName));
         if (installedLanguage.FileInfo.Exists && !userLanguage.IsUpToDate(installedLanguage)) {
            userLanguage.UpdateLanguage(installedLanguage);
            userLanguage.FileInfo.Refresh();
         }
         userLanguage.LoadLanguage();
         if (!string.IsNullOrEmpty(userLanguage.Language)) {
            currentLanguage = userLanguage.Language;
         }
         CountryID = userLanguage.CountryID;
         isLocalized = userLanguage.IsLocalized;
         Load(null, null, null);
      }

      /// <summary>
      /// Takes the UI translations and the catalogue from streams; a null stream reads the file
      /// instead (the catalogue needs both of its streams).
      /// </summary>
      public TSApplication(string language, Stream languageFile, Stream dataXml, Stream dataSchema) {
         currentLanguage = language;
         Load(languageFile, dataXml, dataSchema);
      }

      private void Load(Stream languageFile, Stream dataXml, Stream dataSchema) {
         translator = new TTranslator(currentLanguage, languageFile);
         txt = new TTranslatedText(translator);
         // TSData translates its division and group names through this object, so the translator
         // is set first.
         TALVATOData = new TSData(this, dataXml, dataSchema);
      }

      public string translateString(int stringId) {
         return translator.getString(stringId);
      }

      public string GetPrintTranslateString(int stringId) {
         return translator.GetPrintString(stringId);
      }

      /// <summary>
      /// The text as one bulleted line of a list.
      /// </summary>
      public string GetStringWithBullet(int stringId) {
         return "\u2022 " + translateString(stringId);
      }

      /// <summary>
      /// A text already translated, as one bulleted line of a list.
      /// </summary>
      public string GetStringWithBullet(string text) {
         return "\u2022 " + text;
      }

      /// <summary>
      /// Logs the error and tells the user what could not be read or written.
      /// </summary>
      public static void IOExceptionHandler(IOException exception) {
         Logger.Log(exception);
         Instance.translator.translateDialog(exception.Message, 619, MessageBoxButtons.OK, MessageBoxIcon.Error, string.Empty);
      }

      /// <summary>
      /// Headers follow the system's two- or three-pipe type.
      /// </summary>
      public void UpdateTSystemUnitTypes(TSystem system) {
         THeaderOps.ReSelectHeaders(system, TALVATOData);
      }

      /// <summary>
      /// Sizes the system's pipes and branches again.
      /// </summary>
      public void UpdateTSystemPipeSizes(TSystem system) {
         new SysUtils(this, system).RecalculatePipeDiameters(false);
      }

      /// <summary>
      /// Chooses single or double solenoid valve kits again from the capacity each one feeds.
      /// </summary>
      public void UpdateTSystemRequestedSolenoidPortDiameter(TSystem system) {
         var sysUtils = new SysUtils(this, system);
         foreach (TSolenoid solenoid in system.DrawingObjects.OfType<TSolenoid>()) {
            sysUtils.ResetFlagsForSVK(solenoid);
         }
         sysUtils.setDoubleSVKFlags(TALVATOData.getOutdoorDivisionBranchTypeID(system));
      }

      /// <summary>
      /// A copy of the system whose units, pipes, pipe lines, branches and valves are copies too,
      /// linked to each other as the originals are, so the copy can be changed and sized on its
      /// own. With copyDrawingObjects or copyPipes false, those lists are shared with the
      /// original instead.
      /// </summary>
      public TSystem CopySystem(TSystem system, bool copyDrawingObjects, bool copyPipes) {
         TSystem copy = (TSystem)system.Clone();
         var copies = new Dictionary<object, object>(new IdentityComparer());
         foreach (FieldInfo field in typeof(TSystem).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
            if (field.FieldType != typeof(ArrayList)) {
               continue;
            }
            bool isPipeList = field.Name == "Pipes" || field.Name == "PipeLines" || field.Name == "PipingObjects";
            if (isPipeList ? !copyPipes : !copyDrawingObjects) {
               continue;
            }
            var original = (ArrayList)field.GetValue(system);
            var list = new ArrayList(original.Count);
            foreach (object item in original) {
               object itemCopy;
               if (!copies.TryGetValue(item, out itemCopy)) {
                  itemCopy = CopyItem(item);
                  copies[item] = itemCopy;
               }
               list.Add(itemCopy);
            }
            // Read-only lists are replaced through reflection, as a constructor would set them.
            field.SetValue(copy, list);
         }
         // Only the copies are relinked: an item that could not be copied stays the original's.
         foreach (KeyValuePair<object, object> copied in copies) {
            if (!ReferenceEquals(copied.Key, copied.Value)) {
               RelinkCopy(copied.Value, copies);
            }
         }
         return copy;
      }

      private static object CopyItem(object item) {
         var imageObject = item as TImageObject;
         if (imageObject != null) {
            return imageObject.Clone();
         }
         var cloneable = item as ICloneable;
         return cloneable != null ? cloneable.Clone() : item;
      }

      /// <summary>
      /// Points the copied item's links (parent objects, pipe lines) at the copies of what they
      /// named.
      /// </summary>
      private static void RelinkCopy(object item, Dictionary<object, object> copies) {
         for (Type type = item.GetType(); type != null && type != typeof(object); type = type.BaseType) {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
               if (field.FieldType.IsValueType || field.FieldType == typeof(string)) {
                  continue;
               }
               object value = field.GetValue(item);
               if (value == null) {
                  continue;
               }
               var list = value as ArrayList;
               if (list != null) {
                  var relinked = new ArrayList(list.Count);
                  foreach (object element in list) {
                     object elementCopy;
                     relinked.Add(element != null && copies.TryGetValue(element, out elementCopy) ? elementCopy : element);
                  }
                  field.SetValue(item, relinked);
               } else if (copies.ContainsKey(value)) {
                  field.SetValue(item, copies[value]);
               }
            }
         }
      }

      /// <summary>
      /// Matches objects by reference, whatever their Equals says.
      /// </summary>
      private sealed class IdentityComparer : IEqualityComparer<object> {
         bool IEqualityComparer<object>.Equals(object x, object y) {
            return ReferenceEquals(x, y);
         }

         public int GetHashCode(object obj) {
            return RuntimeHelpers.GetHashCode(obj);
         }
      }

      /// <summary>
      /// Named texts of the program. Each is read from the spec texts by its own name; a name the
      /// tables lack gives the name itself.
      /// </summary>
      public class TTranslatedText {
         public string AutoPipeWarning_Continue;
         public string AutoPipeWarning_NoGap;
         public string AutoPipeWarning_Topmost;
         public string AutoPipeWarning_Warning;
         public string AutoWireWarning_AboveBelowOnsame;
         public string AutoWireWarning_Continue;
         public string AutoWireWarning_Warning;
         public string BallValve;
         public string Change_Header;
         public string Code;
         public string Convert_To_Branch;
         public string Convert_To_Header;
         public string Copy;
         public string Ctrls_0Has1UncontrolledIUs;
         public string Ctrls_0HasTooMany1_2_MaxIs3;
         public string Ctrls_AmySoftware;
         public string Ctrls_CollHeatSelector;
         public string Ctrls_CommsAdaptorPM;
         public string Ctrls_CommsAdaptors;
         public string Ctrls_CommunicationsAdaptor;
         public string Ctrls_ConnectedCCs;
         public string Ctrls_DeleteController;
         public string Ctrls_EmergencyShutdown;
         public string Ctrls_IUSP;
         public string Ctrls_IUSPs;
         public string Ctrls_IUs;
         public string Ctrls_IntelligentController;
         public string Ctrls_LONWorksAdaptor;
         public string Ctrls_LONWorksAdaptors;
         public string Ctrls_Link;
         public string Ctrls_Links;
         public string Ctrls_OUSP;
         public string Ctrls_OUSPs;
         public string Ctrls_OUs;
         public string Ctrls_OnOffController;
         public string Ctrls_OnOffControllers;
         public string Ctrls_ReleaseSystem;
         public string Ctrls_ScheduleTimer;
         public string Ctrls_ScheduleTimers;
         public string Ctrls_System;
         public string Ctrls_SystemController;
         public string Ctrls_SystemControllers;
         public string Ctrls_Systems;
         public string Ctrls_T10;
         public string Ctrls_ThereAreXProblems;
         public string Ctrls_ThereIsAProblem;
         public string Ctrls_WebController;
         public string Db;
         public string ECOiSeriesCaption;
         public string Example1;
         public string Example2;
         public string FSMSeriesCaption;
         public string Header;
         public string Header_WarningCapacity;
         public string Header_WarningPipeLength;
         public string Header_WarningUnknownModel;
         public string Header_WarningXPipeSystem;
         public string Header_explanation;
         public string IndoorSeriPara;
         public string InterfaceAdaptor;
         public string Model;
         public string Ok_button;
         public string OnOff_Controller;
         public string OnOff__Controller;
         public string OutdoorSeriPara;
         public string Qty;
         public string RemoteSensor;
         public string Rh;
         public string ScheduleTimer;
         public string SeriPara;
         public string System;
         public string System__Controller;
         public string Wb;

         public TTranslatedText(TTranslator translator) {
            foreach (FieldInfo field in typeof(TTranslatedText).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
               field.SetValue(this, translator.GetPrintString(field.Name) ?? field.Name);
            }
         }
      }
   }
}
