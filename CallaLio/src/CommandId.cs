namespace CallaLio
{
    /// <summary>
    /// The command ids that the Cmd*.cs commands write as their first byte: each is the
    /// controller's EZPDatastore.CommandId of that command.
    /// </summary>
    public enum CommandId : ushort
    {
        CmdPauseJob = (ushort)EZPDatastore.CommandId.PauseJob,
        CmdResumeJob = (ushort)EZPDatastore.CommandId.ResumeJob,
        CmdClearJob = (ushort)EZPDatastore.CommandId.ClearJob,
        CmdTerminateJob = (ushort)EZPDatastore.CommandId.TerminateJob,
        CmdFinishJob = (ushort)EZPDatastore.CommandId.FinishJob,
        CmdCrossPlateUsageConfirmed = (ushort)EZPDatastore.CommandId.CrossPlateUsageConfirmed,
        CmdTableMove = (ushort)EZPDatastore.CommandId.TableMove,
        CmdPrinthead = (ushort)EZPDatastore.CommandId.PrintheadRequest,
        CmdTrimCut = (ushort)EZPDatastore.CommandId.TrimCut,
        CmdFoamCut = (ushort)EZPDatastore.CommandId.FoamCut,
        CmdCamera = (ushort)EZPDatastore.CommandId.CameraRequest,
        CmdCarriage = (ushort)EZPDatastore.CommandId.CarriageRequest,
        CmdCutterRequest = (ushort)EZPDatastore.CommandId.CutterRequest,
        CmdVacuumRequest = (ushort)EZPDatastore.CommandId.VacuumRequest,
        CmdMDSCalRequest = (ushort)EZPDatastore.CommandId.MDSCalRequest,
        CmdThermalSetPoint = (ushort)EZPDatastore.CommandId.ThermalSetPoint,
        CmdThermalOffset = (ushort)EZPDatastore.CommandId.ThermalOffset,
        CmdTankRequest = (ushort)EZPDatastore.CommandId.TankRequest,
        CmdCoolingFanRequest = (ushort)EZPDatastore.CommandId.CoolingFanRequest,
        CmdLockoutRemote = (ushort)EZPDatastore.CommandId.LockoutRequest,
        CmdMsg = (ushort)EZPDatastore.CommandId.Msg,
        CmdData = (ushort)EZPDatastore.CommandId.Data,
        CmdManualBarcode = (ushort)EZPDatastore.CommandId.ManualBarcode,
    }
}
