namespace AlvaRix.TouchSliderSample.ViewModel
{
    /// <summary>
    /// The handlers the constructor binds to its commands, En_Us_Function and SetParameters, as
    /// the other files call them. Their work (chip, package, pins, UART, IDE, .ini, generation) is
    /// not written yet: each does nothing.
    /// </summary>
    public partial class TouchSliderViewModel
    {
        private void SelectChipFunction(object obj)
        {
        }

        private void SelectPackFunction(object obj)
        {
        }

        private void ShowPackageFunction(object obj)
        {
        }

        private void GeneratorProgramFunction(object obj)
        {
        }

        private void SelectIdeFunction(object obj)
        {
        }

        private void OpenMultiProFunction(object obj)
        {
        }

        private void SelectPModeFunction(object obj)
        {
        }

        private void OpenUartFunction(object obj)
        {
        }

        private void SelectPortFunction(object obj)
        {
        }

        private void EnableIdeFunction(object obj)
        {
        }

        private void SelectTouchPinFunction(object obj)
        {
        }

        private void AddPinFunction(object obj)
        {
        }

        private void SelectGeneralFunction(object obj)
        {
        }

        private void AddIoWakeFunction(object obj)
        {
        }

        private void DelDrawSlipFunction(object obj)
        {
        }

        private void UpDrawSlipFunction(object obj)
        {
        }

        private void DownDrawSlipFunction(object obj)
        {
        }

        private void DelSlipRingFunction(object obj)
        {
        }

        private void UpSlipRingFunction(object obj)
        {
        }

        private void DownSlipRingFunction(object obj)
        {
        }

        private void DelTouchPinFunction(object obj)
        {
        }

        private void UpTouchPinFunction(object obj)
        {
        }

        private void DownTouchPinFunction(object obj)
        {
        }

        private void SelectCSPinFunction(object obj)
        {
        }

        private void OpenArgsFunction(object obj)
        {
        }

        private void SaveArgsFunction(object obj)
        {
        }

        private void UartFunction(object obj)
        {
        }

        private void En_Us_Function()
        {
        }

        private void SetParameters(string path)
        {
        }
    }
}
