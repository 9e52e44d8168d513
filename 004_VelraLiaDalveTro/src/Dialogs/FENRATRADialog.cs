/*
 * Gives the rest of the program one-call entry points for its modal dialogs. Each method builds a
 * new dialog, blocks in ShowDialog until it closes, and reads the dialog's result only when
 * DialogResult is true. False or null fall back to a per-method default: null, the original text
 * or address, Abort, ResetNotRequested or false. The numeric editors pass raw values and any
 * correction factor straight through and read RawActualValue back.
 */
using System;
using VelraLia.TelvaLio;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Dialogs.Devices;
using System.Windows;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Holds no state: each call creates its own window, which WPF requires to happen on an STA
    /// thread such as the UI thread.
    /// </summary>
    public static class FENRATRADialog
    {
        /// <summary>
        /// Blocks until the message is closed; the dialog result is not used.
        /// </summary>
        public static void ShowMessage(string argMessage)
        {
            // show the messageDialog
            MessageDialog messageDialog = new MessageDialog(argMessage);
            messageDialog.ShowDialog();
        }

        public static void ShowError(string argTitle, string argMessage)
        {
            // show the errorDialog
            ErrorDialog errorDialog = new ErrorDialog(argTitle, argMessage);
            errorDialog.ShowDialog();
        }

        /// <summary>
        /// Same as the two-argument overload but also hands argExtraData to ErrorDialog.
        /// </summary>
        public static void ShowError(string argTitle, string argMessage, string argExtraData)
        {
            // show the errorDialog
            ErrorDialog errorDialog = new ErrorDialog(argTitle, argMessage, argExtraData);
            errorDialog.ShowDialog();
        }


        public static bool ShowQuestion(string argTitle, string argQuestion)
        {
            // show the yes/no dialog 
            QuestionDialog questionDialog = new QuestionDialog(argTitle, argQuestion);
            bool? answer = questionDialog.ShowDialog();
            // ShowDialog returns the DialogResult; null (closed without a choice) and false both
            // count as no.
            return  ( (answer.HasValue) && (answer.Value == true) );
        }

        public static void ShowAssemblyInfo()
        {
            // show the About Box
            AssemblyInfoDialog assemblyInfoDialog = new AssemblyInfoDialog();
            assemblyInfoDialog.ShowDialog();
        }

        /// <summary>
        /// Modal like the others; nothing is returned to the caller.
        /// </summary>
        public static void ShowSelectLogItems()
        {
            LogItemSelectDialog logItemSelectDialog = new LogItemSelectDialog();
            logItemSelectDialog.ShowDialog();
        }



        /*
             * Edit dialogs
             */

        public static Int16? ShowEditTemperature(
            string  argTitle,
            string  argDescription,
            Int16   argActualValue,
            Int16   argMinValue,
            Int16   argMaxValue,
            Int16   argFactoryValue,
            UInt16  argStepSize,
            double  argCorrectionFactor
            )
        {
            // Stays null unless the dialog closes with DialogResult true, so null means cancelled;
            // a confirmed value can still equal argActualValue.
            Int16? returnValue = null;

            // show the EditTemperatureDialog dialog 
            EditTemperatureDialog editDialog = new EditTemperatureDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize,
                                                    argCorrectionFactor);
            // ShowDialog blocks, so DialogResult is final by the time it is checked.
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    returnValue = editDialog.RawActualValue;
                }
            }

            return returnValue;
        }



        public static Int16? ShowEditFlow(
            string  argTitle,
            string  argDescription,
            Int16   argActualValue,
            Int16   argMinValue,
            Int16   argMaxValue,
            Int16   argFactoryValue,
            UInt16  argStepSize,
            double  argCorrectionFactor
            )
        {
            // Null signals cancel. On OK, EditFlowDialog returns Math.Round(chosen scaled value /
            // argCorrectionFactor); for example, factor 0.1 and a chosen 12.3 give raw 123.
            Int16? returnValue = null;

            // show the EditFlowDialog dialog 
            EditFlowDialog editDialog = new EditFlowDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize,
                                                    argCorrectionFactor);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    // RawActualValue is set only by the dialog's OK handler, matching the true
                    // DialogResult checked here.
                    returnValue = editDialog.RawActualValue;
                }
            }

            return returnValue;
        }


        public static Int16? ShowEditNumber(
            string  argTitle,
            string  argDescription,
            Int16   argActualValue,
            Int16   argMinValue,
            Int16   argMaxValue,
            Int16   argFactoryValue,
            UInt16  argStepSize
            )
        {
            // No correction factor: EditNumberDialog edits and returns the value in raw units.
            Int16? returnValue = null;

            // show the EditNumberDialog dialog 
            EditNumberDialog editDialog = new EditNumberDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    // Read only after a confirmed close; on cancel the method returns null, not
                    // the unchanged raw value.
                    returnValue = editDialog.RawActualValue;
                }
            }

            return returnValue;
        }


        public static Int16? ShowEditVoltage(
            string  argTitle,
            string  argDescription,
            Int16   argActualValue,
            Int16   argMinValue,
            Int16   argMaxValue,
            Int16   argFactoryValue,
            UInt16  argStepSize,
            double  argCorrectionFactor
            )
        {
            // Same pattern as the flow editor: raw bounds and factor go in, and a value comes out
            // only on a true DialogResult.
            Int16? returnValue = null;

            // show the EditVoltageDialog dialog 
            EditVoltageDialog editDialog = new EditVoltageDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize,
                                                    argCorrectionFactor);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    returnValue = editDialog.RawActualValue;
                }
            }

            return returnValue;
        }


        public static Int16? ShowEditPercentage(
            string  argTitle,
            string  argDescription,
            Int16   argActualValue,
            Int16   argMinValue,
            Int16   argMaxValue,
            Int16   argFactoryValue,
            UInt16  argStepSize,
            double  argCorrectionFactor
            )
        {
            // Null again means the user did not confirm; callers must check HasValue before
            // writing anything.
            Int16? returnValue = null;

            // show the EditPercentageDialog dialog 
            EditPercentageDialog editDialog = new EditPercentageDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize,
                                                    argCorrectionFactor);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    returnValue = editDialog.RawActualValue;
                }
            }

            return returnValue;
        }


        public static Int16? ShowEditVolume(
            string  argTitle,
            string  argDescription,
            Int16   argActualValue,
            Int16   argMinValue,
            Int16   argMaxValue,
            Int16   argFactoryValue,
            UInt16  argStepSize,
            double  argCorrectionFactor
            )
        {
            // Same flow as the other scaled editors; only the dialog class differs.
            Int16? returnValue = null;

            // show the EditVolumeDialog dialog 
            EditVolumeDialog editDialog = new EditVolumeDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize,
                                                    argCorrectionFactor);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    returnValue = editDialog.RawActualValue;
                }
            }

            return returnValue;
        }


        public static string ShowEditDescription(
            string  argTitle,
            string  argDescription,
            string  argActualDescription
            )
        {
            // Cancel returns the original text, so callers cannot tell cancelling from confirming
            // unchanged text; in both cases the description stays as it was.
            string returnString = argActualDescription;

            // show the EditDescriptionDialog dialog 
            EditDescriptionDialog editDialog = new EditDescriptionDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualDescription);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    returnString = editDialog.ActualDescription;
                }
            }

            return returnString;
        }

        public static ApplianceFullType ShowParameterSetNew(ApplianceFullType argDefaultType)
        {
            // Null unless the dialog is confirmed; callers must check for null before using the
            // result.
            ApplianceFullType returnValue = null;

            // show the ParameterSetNewDialog dialog 
            ParameterSetNewDialog setDialog = new ParameterSetNewDialog(argDefaultType);
            setDialog.ShowDialog();
            if (setDialog.DialogResult.HasValue)
            {
                if (setDialog.DialogResult.Value)
                {
                    returnValue = setDialog.NewAppliance;
                }
            }

            return returnValue;            
        }



        /// <summary>
        /// Result of ShowSaveAbortContinue; ContinueNoSave and Save come only from a confirmed
        /// dialog.
        /// </summary>
        public enum Answer { Abort, Save, ContinueNoSave }

        public static Answer ShowSaveAbortContinue(
            string  argTitle,
            string  argDescription
            )
        {
            // DialogAnswer is read only on a true DialogResult, so closing the window any other
            // way yields Abort.
            Answer answer = Answer.Abort;   // safest default

            // show the SaveAbortContinue dialog 
            SaveAbortContinueDialog editDialog = new SaveAbortContinueDialog(
                                                    argTitle,
                                                    argDescription);
            editDialog.ShowDialog();
            if (editDialog.DialogResult.HasValue)
            {
                if (editDialog.DialogResult.Value)
                {
                    answer = editDialog.DialogAnswer;
                }
            }

            return answer;
        }


        public static ResetNotificationsDialog.FilterResetResult ShowResetFilterWarning(
            string  argTitle,
            string  argDescription,
            Byte    argSlaveNumber
            )
        {
            // Returned unchanged when the dialog is not confirmed.
            ResetNotificationsDialog.FilterResetResult      returnValue = ResetNotificationsDialog.FilterResetResult.ResetNotRequested;                     

            // show the ResetFilterWarning dialog 
            ResetNotificationsDialog resetDialog = new ResetNotificationsDialog(
                                                    argTitle,
                                                    argDescription,
                                                    ResetNotificationsDialog.NotificationType.FilterWarning,
                                                    argSlaveNumber);
            // The FilterWarning type passed above matches the ResetFilterResult property read
            // below.
            resetDialog.ShowDialog();
            if (resetDialog.DialogResult.HasValue)
            {
                if (resetDialog.DialogResult.Value)
                {
                    returnValue = resetDialog.ResetFilterResult;
                }
            }

            return returnValue;
        }


        public static ResetNotificationsDialog.ErrorListResetResult ShowResetErrorList(
            string  argTitle,
            string  argDescription,
            Byte    argSlaveNumber
            )
        {
            // Same dialog in ErrorList mode; ResetErrorListResult is read to match, and
            // ResetNotRequested is returned unless confirmed.
            ResetNotificationsDialog.ErrorListResetResult   returnValue = ResetNotificationsDialog.ErrorListResetResult.ResetNotRequested;                     

            // show the ResetErrorList dialog 
            ResetNotificationsDialog resetDialog = new ResetNotificationsDialog(
                                                    argTitle,
                                                    argDescription,
                                                    ResetNotificationsDialog.NotificationType.ErrorList,
                                                    argSlaveNumber);
            resetDialog.ShowDialog();
            if (resetDialog.DialogResult.HasValue)
            {
                if (resetDialog.DialogResult.Value)
                {
                    returnValue = resetDialog.ResetErrorListResult;
                }
            }

            return returnValue;
        }


        public static Boolean ShowChangeSlaveNumber()
        {
            // show the change slavenumber dialog 
            ChangeSlaveNumberDialog changeSlaveNumberDialog = new ChangeSlaveNumberDialog();
            Boolean? answer = changeSlaveNumberDialog.ShowDialog();
            // Only the confirmation comes back; any number chosen in the dialog is not returned by
            // this method.
            return  ( (answer.HasValue) && (answer.Value == true) );
        }


        /// <summary>
        /// Byte variant of the numeric editors with no null result, so a cancel and a confirmed
        /// unchanged address both return argActualValue.
        /// </summary>
        public static Byte ShowSelectEBusAddress(
            string  argTitle,
            string  argDescription,
            Byte    argActualValue,
            Byte    argMinValue,
            Byte    argMaxValue,
            Byte    argFactoryValue,
            Byte    argStepSize
            )
        {
            Byte returnValue = argActualValue;   // Cancel keeps the actual address

            // show the SelectEBusAddressDialog dialog 
            SelectEBusAddressDialog selectEBusAddressDialog = new SelectEBusAddressDialog(
                                                    argTitle,
                                                    argDescription,
                                                    argActualValue,
                                                    argMinValue,
                                                    argMaxValue,
                                                    argFactoryValue,
                                                    argStepSize);
            selectEBusAddressDialog.ShowDialog();
            if (selectEBusAddressDialog.DialogResult.HasValue)
            {
                if (selectEBusAddressDialog.DialogResult.Value)
                {
                    // Taken only when DialogResult is true; otherwise the address passed in is
                    // returned.
                    returnValue = selectEBusAddressDialog.RawActualValue;
                }
            }

            return returnValue;
        }
    }
}
