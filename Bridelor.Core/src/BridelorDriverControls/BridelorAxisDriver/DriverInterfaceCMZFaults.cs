namespace Bridelor.Core.BridelorDriverControls.BridelorAxisDriver
{
    /// <summary>
    /// Матеріали для описання інтерфейсу помилок осі
    /// </summary>
    internal class DriverInterfaceCMZFaults
    {
        #region Базові помилок осі
        /// <summary>
        /// Змінна тотального стану привода
        /// </summary>
        public ItemVariable XTotalFault { get; set; }
        /// <summary>
        /// Змінна стану помилки осі
        /// </summary>
        public ItemVariable XFaultAxis { get; set; }
        /// <summary>
        /// Змінна тотального стану FB
        /// </summary>
        public ItemVariable XFaultMC_FB { get; set; }
        /// <summary>
        /// Змінна тотального стану DriverDevice
        /// </summary>
        public ItemVariable XFaultDriveDevice { get; set; }
        /// <summary>
        /// Кінечний змінний стан, ніякий список тут потрібен не буде
        /// </summary>
        public ItemAlarm UdiAdsNum { get; set; }
        #endregion
        #region Помилки FB треба обробляти окремо, так як буде змога відключити блоки
        /// <summary>
        /// Помилка FB_Reset
        /// </summary>
        public ItemVariable xMcResetError { get; set; }
        /// <summary>
        /// Помилка FB_SetPosition
        /// </summary>
        public ItemVariable xMcSetPosError { get; set; }
        /// <summary>
        /// Помилка FB_Power
        /// </summary>
        public ItemVariable xMcPowerError { get; set; }
        /// <summary>
        /// Помилка FB_Home
        /// </summary>
        public ItemVariable xMcHomeError { get; set; }
        /// <summary>
        /// Помилка FB_Halt
        /// </summary>
        public ItemVariable xMcHaltError { get; set; }
        /// <summary>
        /// Помилка FB_Stop
        /// </summary>
        public ItemVariable xMcStopError { get; set; }
        /// <summary>
        /// Помилка FB_Move_Absolute
        /// </summary>
        public ItemVariable xMcMoveAbs1Error { get; set; }
        /// <summary>
        /// Помилка FB_MoveAbsolute2
        /// </summary>
        public ItemVariable xMcMoveAbs2Error { get; set; }
        /// <summary>
        /// Помилка FB_Move_Relative
        /// </summary>
        public ItemVariable xMcMoveRelative1Error { get; set; }
        /// <summary>
        /// Помилка FB_Move_Relative2
        /// </summary>
        public ItemVariable xMcMoveRelative2Error { get; set; }
        /// <summary>
        /// Помилка FB_Jog
        /// </summary>
        public ItemVariable xMcJogError { get; set; }
        /// <summary>
        /// Помилка FB_ReadActualPosition
        /// </summary>
        public ItemVariable xMcReadAxisError { get; set; }
        #endregion  
        /// <summary>
        /// Стартовий конструктор
        /// </summary>
        /// <param name="Controller">Контроллер, через який йде обмін</param>
        /// <param name="SymbolName">Назва змінної, з якою йде зв'язок</param>
        /// <param name="Dictionary">Словник для зміни типу помилок</param>
        public DriverInterfaceCMZFaults(AdsController Controller, string SymbolName, System.Collections.Generic.Dictionary<int, string> Dictionary)
        {
            // Each symbol path is the controller variable name with a member appended, so
            // SymbolName must match the PLC structure exactly, for example "Axis1" gives
            // "Axis1.xTotalFault". A mismatch is not detected here.
            XTotalFault = new ItemAds(Controller, SymbolName + ".xTotalFault", typeof(bool));
            XFaultAxis = new ItemAds(Controller, SymbolName + ".xFaultAxis", typeof(bool));
            XFaultMC_FB = new ItemAds(Controller, SymbolName + ".xFaultMC_FB", typeof(bool));
            XFaultDriveDevice = new ItemAds(Controller, SymbolName + ".xFaultDriveDevice", typeof(bool));
            // The alarm code is read as a 32-bit unsigned integer and shown through Dictionary,
            // which maps each code to its text. Codes absent from the dictionary depend on
            // ItemAdsAlarm's handling.
            UdiAdsNum = new ItemAdsAlarm(Controller, SymbolName + ".udiAdsNum", typeof(uint), Dictionary);

            // Function-block faults sit one level deeper, under the FBFault member of the same
            // structure. They are kept as separate items so individual blocks can be handled or
            // disabled on their own.
            xMcResetError = new ItemAds(Controller, SymbolName + ".FBFault.xMcResetError", typeof(bool));
            xMcSetPosError = new ItemAds(Controller, SymbolName + ".FBFault.xMcSetPosError", typeof(bool));
            xMcPowerError = new ItemAds(Controller, SymbolName + ".FBFault.xMcPowerError", typeof(bool));
            xMcHomeError = new ItemAds(Controller, SymbolName + ".FBFault.xMcHomeError", typeof(bool));
            xMcHaltError = new ItemAds(Controller, SymbolName + ".FBFault.xMcHaltError", typeof(bool));
            xMcStopError = new ItemAds(Controller, SymbolName + ".FBFault.xMcStopError", typeof(bool));
            xMcMoveAbs1Error = new ItemAds(Controller, SymbolName + ".FBFault.xMcMoveAbs1Error", typeof(bool));
            xMcMoveAbs2Error = new ItemAds(Controller, SymbolName + ".FBFault.xMcMoveAbs2Error", typeof(bool));
            xMcMoveRelative1Error = new ItemAds(Controller, SymbolName + ".FBFault.xMcMoveRelative1Error", typeof(bool));
            xMcMoveRelative2Error = new ItemAds(Controller, SymbolName + ".FBFault.xMcMoveRelative2Error", typeof(bool));
            xMcJogError = new ItemAds(Controller, SymbolName + ".FBFault.xMcJogError", typeof(bool));
            xMcReadAxisError = new ItemAds(Controller, SymbolName + ".FBFault.xMcReadAxisError", typeof(bool));
        }
        /// <summary>
        /// Стартовий конструктор
        /// </summary>
        /// <param name="Controller">Контроллер, через який йде обмін</param>
        /// <param name="SymbolName">Назва змінної, з якою йде зв'язок</param>
        /// <param name="Dictionary">Словник для зміни типу помилок</param>
        public DriverInterfaceCMZFaults(OpcController Controller, string SymbolName, System.Collections.Generic.Dictionary<int, string> Dictionary)
        {
            // The OPC constructor builds the same paths as the ADS one but passes no type, so the
            // value type comes from the OPC item itself. Any path change must be made in both
            // constructors to keep the two protocols in step.
            XTotalFault = new ItemOpc(Controller, SymbolName + ".xTotalFault");
            XFaultAxis = new ItemOpc(Controller, SymbolName + ".xFaultAxis");
            XFaultMC_FB = new ItemOpc(Controller, SymbolName + ".xFaultMC_FB");
            XFaultDriveDevice = new ItemOpc(Controller, SymbolName + ".xFaultDriveDevice");
            // The alarm item keeps the name udiAdsNum even over OPC, because the name is the PLC
            // variable path and not the protocol.
            UdiAdsNum = new ItemOpcAlarm(Controller, SymbolName + ".udiAdsNum", Dictionary);

            // The order and names here mirror the ADS constructor, and each property must be
            // assigned in both constructors; a property left unassigned stays null.
            xMcResetError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcResetError");
            xMcSetPosError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcSetPosError");
            xMcPowerError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcPowerError");
            xMcHomeError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcHomeError");
            xMcHaltError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcHaltError");
            xMcStopError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcStopError");
            xMcMoveAbs1Error = new ItemOpc(Controller, SymbolName + ".FBFault.xMcMoveAbs1Error");
            xMcMoveAbs2Error = new ItemOpc(Controller, SymbolName + ".FBFault.xMcMoveAbs2Error");
            xMcMoveRelative1Error = new ItemOpc(Controller, SymbolName + ".FBFault.xMcMoveRelative1Error");
            xMcMoveRelative2Error = new ItemOpc(Controller, SymbolName + ".FBFault.xMcMoveRelative2Error");
            xMcJogError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcJogError");
            xMcReadAxisError = new ItemOpc(Controller, SymbolName + ".FBFault.xMcReadAxisError");
        }
    }
}
