/*
 * Keeps one process-wide current language and a list of registered WinForms controls whose Text is
 * swapped to that language's entry in the loaded project's system language items. Init stores a
 * project and walks its plants, hardware zones and sequences. For each parameter, fault CMZ, step
 * and zone it makes sure a LanguageItem exists for every language in the project, rebuilds that
 * item's key and display name from current names, and refreshes the English text from the object's
 * HMI text. Callers register controls, then assign CurrentID. The setter retranslates the
 * registered controls and then raises CurrentIDChanged. All state is static and shared by every
 * caller in the process.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace Bridelor.Core;

/// <summary>
///     Klass för att hålla reda på aktuellt språk samt lista på alla komponenter (forms) som ska ha sina tekter
///     ändrade på språkbyte.
/// </summary>
public static class LanguageServer
{
    /// <summary>
    ///     Aktuelt språk i instansen.
    /// </summary>
    private static LanguageId currentId; //aktuellt språk

    /// <summary>
    ///     Statiska konstruktorn.
    /// </summary>
    static LanguageServer()
    {
        // Both collections are created here so registration and the CurrentID setter can
        // dereference Controls and ProjectSettings before Init supplies a loaded project.
        Controls = new List<Control>();
        ProjectSettings = new BridelorCreatorProjectSettings();
        // English is the starting value. Because the setter only acts on a change, assigning
        // English at startup neither retranslates controls nor raises the event; call
        // SwitchLanguage directly for that.
        currentId = LanguageId.English; //default inställt på engelska språket
    }

    /// <summary>
    ///     Event som fyras om aktuellt språk i instansen ändras.
    /// </summary>
    public static event EventHandler CurrentIDChanged;

    /// <summary>
    ///     Funktion anropas om aktuellt språk i instansen ändras.
    /// </summary>
    /// <param name="id">Aktuell språk ID</param>
    public static void SwitchLanguage(LanguageId id)
    {
        // A control's Name is the lookup key. An item matches when its ID equals the requested
        // language and its InternalSystemName equals the control's Name. Controls without a match
        // keep whatever Text they already show.
        foreach (var con in Controls)
        {
            // The same query runs twice, once as the existence test and once to read the text.
            // When several items match, the first in list order wins.
            if (ProjectSettings.SystemLanguageItems.ListOfSystemItems.FirstOrDefault(x => x.ID == id && x.InternalSystemName == con.Name) !=
                null)
            {
                // Stored texts carry the two characters backslash and n as a line-break marker.
                // For example, "Start\nmotor" becomes "Start", then Environment.NewLine, then
                // "motor".
                con.Text = ProjectSettings
                    .SystemLanguageItems.ListOfSystemItems
                    .FirstOrDefault(x => x.ID == id && x.InternalSystemName == con.Name)
                    .Text.Replace("\\n", Environment.NewLine);
            }
        } //foreach (var con in Controls)
    }

    /// <summary>
    ///     Egenskap för att ändra aktuell språk i instansen.
    /// </summary>
    public static LanguageId CurrentID
    {
        // Reading has no side effects; only the setter triggers retranslation.
        get => currentId;
        set
        {
            // Assigning the value already held does nothing: no control updates and no event.
            if (currentId != value)
            {
                currentId = value;
                // Controls are retranslated before subscribers are notified, so handlers already
                // see the new texts.
                SwitchLanguage(currentId);
                OnCurrentIDChanged(EventArgs.Empty);
            } //if (currentId != Value)
        } //set
    }

    /// <summary>
    ///     Funktion som triggar event avseende ändra av språk i instansen.
    /// </summary>
    /// <param name="e">EventArgs för CurrentID</param>
    public static void OnCurrentIDChanged(EventArgs e)
    {
        // The delegate is copied to a local so an unsubscribe between the null check and the call
        // cannot leave a null delegate to invoke. The sender is null because the class is static.
        var handler = CurrentIDChanged;
        handler?.Invoke(null, e);
    }

    /// <summary>
    ///     List med GUI komponenter (forms) som ska ha sina tekter ändrade på språkbyte.
    /// </summary>
    public static List<Control> Controls { get; set; }
    /// <summary>
    /// Holds the project whose SystemLanguageItems feed SwitchLanguage and whose Languages list
    /// drives every Add*LanguageItems method.
    /// </summary>
    public static BridelorCreatorProjectSettings ProjectSettings { get; set; }

    /// <summary>
    ///     Funktion som används för att registrera GUI komponenter (forms) som ska ha sina tekter
    ///     ändrade på språkbyte.
    /// </summary>
    /// <param name="control">Aktuell form som skall registreras.</param>
    public static void RegisterControlInLanguageServer(Control control)
    {
        // Registering the same control twice has no effect, so each control is translated once per
        // switch. Registration does not translate the control; it first changes on the next
        // language switch.
        if (!Controls.Contains(control))
        {
            Controls.Add(control);
        } //if (!Controls.Contains(Control))
    }

    /// <summary>
    ///     Metod för att ladda upp ladda up projektinställningar.
    /// </summary>
    /// <param name="loadedProject"> Valt projekt </param>
    public static void Init(BridelorCreatorProjectSettings loadedProject)
    {
        // Replaces the project used by every later lookup. Init does not call SwitchLanguage, so
        // registered controls keep their current text until CurrentID changes.
        ProjectSettings = loadedProject;
        // The traversal handles the plant's own parameters and its three fault lists, then each
        // hardware zone's parameters and faults, then each sequence's parameters, CMZ, steps and
        // zones. The overload chosen for each call follows the container type, which fixes the key
        // prefix the items get.
        foreach (var plant in ProjectSettings.BridelorCreatorPlants)
        {
            foreach (var par in plant.Parameters)
            {
                AddParamLanguageItems(plant, par);
            }

            foreach (var tcmz in plant.TcmzFatalFaults)
            {
                AddTCMZFatalLanguageItems(plant, tcmz);
            }

            foreach (var tcmz in plant.TcmzGateFortressFaults)
            {
                AddTCMZGateFortressLanguageItems(plant, tcmz);
            }

            foreach (var tcmz in plant.TcmzWarningFaults)
            {
                AddTCMZWarningLanguageItems(plant, tcmz);
            }

            // The hardware-zone overloads are called here, so these items use the zone name as the
            // key prefix instead of "Plant".
            foreach (var hw in plant.HwZones)
            {
                foreach (var par in hw.Parameters)
                {
                    AddParamLanguageItems(hw, par);
                }

                foreach (var tcmz in hw.TcmzFatalFaults)
                {
                    AddTCMZFatalLanguageItems(hw, tcmz);
                }

                foreach (var tcmz in hw.TcmzGateFortressFaults)
                {
                    AddTCMZGateFortressLanguageItems(hw, tcmz);
                }

                foreach (var tcmz in hw.TcmzWarningFaults)
                {
                    AddTCMZWarningLanguageItems(hw, tcmz);
                }

                // Every sequence-level method reads seq.ParentHwZone to build keys. If it is null,
                // these calls add and update nothing.
                foreach (var seq in hw.Sequences)
                { 
                     foreach (var par in seq.Parameters)
                     {
                         AddParamLanguageItems(seq, par);
                     }

                     foreach (var cmz in seq.CMZ)
                     {
                         AddCMZLanguageItems(seq, cmz);
                     }

                     foreach (var step in seq.Steps)
                     {
                         AddStepLanguageItems(seq, step);
                     }


                     foreach (var zone in seq.Zones)
                     {
                         AddZoneLanguageItems(seq, zone);
                     }
                } //foreach (var seq in hw.Sequences)
            } //foreach (var hw in plant.HwZones)
        } //foreach (var plant in ProjectSettings.BridelorCreatorPlants)
    }

    /// <summary>
    /// For each project language this either creates a step item or refreshes the existing one. The
    /// key is hardware zone, sequence and step joined by "-", for example "HZ1-Fill-Start". The
    /// method does nothing when the sequence has no parent hardware zone.
    /// </summary>
    public static void AddStepLanguageItems(BridelorCreatorSequence seq, BridelorCreatorStepBase step)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (seq.ParentHwZone != null)
            {
                // Existence is judged by ID alone. If several items share an ID, only the first is
                // refreshed in the else branch.
                if (step.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
                {
                    // New items for non-English languages start with empty Text, waiting for a
                    // translation. Tag keeps a reference back to the owning step.
                    LanguageItem tempProp = new()
                    {
                        ID = id,
                        InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + step.Name,
                        PrettyName = "Step: " + step.Name,
                        Text = "",
                        Tag = step
                    };
                    // English text is always taken from the step's HmiDisplayText, so edits to
                    // that text reach the English item on the next Init.
                    if (id ==
                        LanguageId.English)
                    {
                        tempProp.Text = step.HmiDisplayText;
                    }


                    step.LanguageItems.Add(tempProp);
                }
                else
                {
                    // Key and PrettyName are rebuilt on refresh, so renaming the zone, sequence or
                    // step moves the item to the new key. Non-English Text is left untouched, so
                    // translations survive.
                    LanguageItem tempProp = step.LanguageItems.FirstOrDefault(x => x.ID == id);
                    tempProp.InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + step.Name;
                    tempProp.PrettyName = "Step: " + step.Name;
                    if (id ==
                        LanguageId.English)
                    {
                        tempProp.Text = step.HmiDisplayText;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same result as the step method with the checks in the other order: existence per language
    /// first, then the parent hardware zone. A sequence without a parent zone leaves the zone's
    /// items as they are.
    /// </summary>
    public static void AddZoneLanguageItems(BridelorCreatorSequence seq, BridelorCreatorZoneBase zone)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (zone.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                if (seq.ParentHwZone != null)
                {
                    LanguageItem
                        tempProp = new LanguageItem
                        {
                            ID = id,
                            InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + zone.Name,
                            PrettyName = "Zone: " + zone.Name,
                            Text = "",
                            Tag = zone
                        };
                    if (id ==
                        LanguageId.English)
                    {
                        // English text follows the zone's HmiDisplayText; the other languages
                        // start empty.
                        tempProp.Text = zone.HmiDisplayText;
                    }


                    zone.LanguageItems.Add(tempProp);
                }
            }
            else
            {
                if (seq.ParentHwZone != null)
                {
                    // The outer branch has already shown an item with this ID exists, so the
                    // lookup finds one here.
                    LanguageItem? tempProp = zone.LanguageItems.FirstOrDefault(x => x.ID == id);
                    tempProp.InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + zone.Name;
                    tempProp.PrettyName = "Zone: " + zone.Name;
                    if (id ==
                        LanguageId.English)
                    {
                        tempProp.Text = zone.HmiDisplayText;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike the step and zone methods, the parent-zone check happens once, before the language
    /// loop.
    /// </summary>
    public static void AddCMZLanguageItems(BridelorCreatorSequence seq, BridelorCreatorCMZ cmz)
    {
        if (seq.ParentHwZone == null)
        {
            return;
        }

        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                // CMZ keys use VariableName rather than Name. For example, "HZ1-Fill-Valve3" for
                // variable "Valve3" in sequence "Fill" of zone "HZ1".
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + cmz.VariableName,
                    PrettyName = "CMZ: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    // English text comes from HmiText; the other languages start empty.
                    tempProp.Text = cmz.HmiText;
                }


                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                // Refresh rebuilds key and display name from current names and keeps non-English
                // translations.
                tempProp.InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + cmz.VariableName;
                tempProp.PrettyName = "CMZ: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// Fatal faults of a hardware zone use the key zone name, "-cmz-", variable name, for example
    /// "HZ1-cmz-OverTemp". The warning and gate-fortress overloads build the same key format; only
    /// the PrettyName prefix tells the three lists apart.
    /// </summary>
    public static void AddTCMZFatalLanguageItems(BridelorCreatorHwZone hwZone, BridelorCreatorCMZ cmz)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = hwZone.Name + "-cmz-" + cmz.VariableName,
                    PrettyName = "Fatal: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }


                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = hwZone.Name + "-cmz-" + cmz.VariableName;
                tempProp.PrettyName = "Fatal: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// The plant argument only selects this overload and is not read. Every plant-level fault key
    /// starts with the fixed text "Plant-cmz-", for example "Plant-cmz-EStop".
    /// </summary>
    public static void AddTCMZFatalLanguageItems(BridelorCreatorPlant plant, BridelorCreatorCMZ cmz)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = "Plant-cmz-" + cmz.VariableName,
                    PrettyName = "Fatal: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }


                // The new item is appended to the CMZ's own list, so the fault object carries its
                // translations.
                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = "Plant-cmz-" + cmz.VariableName;
                tempProp.PrettyName = "Fatal: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// Warning-fault variant for a hardware zone. The key matches the fatal overload; the display
    /// name starts "Warning: ".
    /// </summary>
    public static void AddTCMZWarningLanguageItems(BridelorCreatorHwZone hwZone, BridelorCreatorCMZ cmz)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = hwZone.Name + "-cmz-" + cmz.VariableName,
                    PrettyName = "Warning: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }


                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = hwZone.Name + "-cmz-" + cmz.VariableName;
                tempProp.PrettyName = "Warning: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// Warning-fault variant for the plant. The key is "Plant-cmz-" plus the variable name, and the
    /// display name starts "Warning: ".
    /// </summary>
    public static void AddTCMZWarningLanguageItems(BridelorCreatorPlant plant, BridelorCreatorCMZ cmz)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = "Plant-cmz-" + cmz.VariableName,
                    PrettyName = "Warning: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }


                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = "Plant-cmz-" + cmz.VariableName;
                tempProp.PrettyName = "Warning: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// Gate-fortress variant for a hardware zone. The key is the zone name, "-cmz-", and the
    /// variable name; the display name starts "Gate Fortress: ".
    /// </summary>
    public static void AddTCMZGateFortressLanguageItems(BridelorCreatorHwZone hwZone, BridelorCreatorCMZ cmz)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = hwZone.Name + "-cmz-" + cmz.VariableName,
                    PrettyName = "Gate Fortress: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }


                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = hwZone.Name + "-cmz-" + cmz.VariableName;
                tempProp.PrettyName = "Gate Fortress: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// Gate-fortress variant for the plant, with a "Plant-cmz-" key prefix. English text is
    /// refreshed from HmiText as in the other fault methods.
    /// </summary>
    public static void AddTCMZGateFortressLanguageItems(BridelorCreatorPlant plant, BridelorCreatorCMZ cmz)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (cmz.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = "Plant-cmz-" + cmz.VariableName,
                    PrettyName = "Gate Fortress: " + cmz.VariableName,
                    Text = "",
                    Tag = cmz
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }


                cmz.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = cmz.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = "Plant-cmz-" + cmz.VariableName;
                tempProp.PrettyName = "Gate Fortress: " + cmz.VariableName;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = cmz.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// Sequence parameters use hardware zone, sequence and parameter name joined by "-", for
    /// example "HZ1-Fill-Level". Without a parent hardware zone, nothing is added or refreshed.
    /// </summary>
    public static void AddParamLanguageItems(BridelorCreatorSequence seq, BridelorCreatorParameter param)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (param.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                if (seq.ParentHwZone != null)
                {
                    LanguageItem tempProp = new()
                    {
                        ID = id,
                        InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + param.Name,
                        PrettyName = "Parameter: " + param.Name,
                        Text = "",
                        Tag = param
                    };
                    if (id ==
                        LanguageId.English)
                    {
                        // English text mirrors param.HmiText; the other languages start empty
                        // until translated.
                        tempProp.Text = param.HmiText;
                    }


                    param.LanguageItems.Add(tempProp);
                }
            }
            else
            {
                if (seq.ParentHwZone != null)
                {
                    // Refresh rebuilds key and PrettyName and keeps existing non-English text.
                    LanguageItem tempProp = param.LanguageItems.FirstOrDefault(x => x.ID == id);
                    tempProp.InternalSystemName = seq.ParentHwZone.Name + "-" + seq.Name + "-" + param.Name;
                    tempProp.PrettyName = "Parameter: " + param.Name;
                    if (id ==
                        LanguageId.English)
                    {
                        tempProp.Text = param.HmiText;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hardware-zone parameters use "-param-" between zone and parameter name, for example
    /// "HZ1-param-MaxTemp". These keys cannot collide with sequence-parameter keys that use a plain
    /// "-".
    /// </summary>
    public static void AddParamLanguageItems(BridelorCreatorHwZone hwZone, BridelorCreatorParameter param)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (param.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = hwZone.Name + "-param-" + param.Name,
                    PrettyName = "Parameter: " + param.Name,
                    Text = "",
                    Tag = param
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = param.HmiText;
                }


                // Items are stored on the parameter itself, one per project language after the
                // first Init.
                param.LanguageItems.Add(tempProp);
            }
            else
            {
                LanguageItem tempProp = param.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = hwZone.Name + "-param-" + param.Name;
                tempProp.PrettyName = "Parameter: " + param.Name;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = param.HmiText;
                }
            }
        }
    }

    /// <summary>
    /// The plant argument only selects the overload. Keys use the fixed prefix "Plant-param-", for
    /// example "Plant-param-Speed".
    /// </summary>
    public static void AddParamLanguageItems(BridelorCreatorPlant plant, BridelorCreatorParameter param)
    {
        foreach (var id in ProjectSettings.Languages)
        {
            if (param.LanguageItems.FirstOrDefault(x => x.ID == id) == null)
            {
                LanguageItem tempProp = new()
                {
                    ID = id,
                    InternalSystemName = "Plant-param-" + param.Name,
                    PrettyName = "Parameter: " + param.Name,
                    Text = "",
                    Tag = param
                };
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = param.HmiText;
                }


                param.LanguageItems.Add(tempProp);
            }
            else
            {
                // The existing item is refreshed in place: its key and display name are rebuilt,
                // and its English text is re-read from HmiText.
                LanguageItem tempProp = param.LanguageItems.FirstOrDefault(x => x.ID == id);
                tempProp.InternalSystemName = "Plant-param-" + param.Name;
                tempProp.PrettyName = "Parameter: " + param.Name;
                if (id ==
                    LanguageId.English)
                {
                    tempProp.Text = param.HmiText;
                }
            }
        }
    }
}
