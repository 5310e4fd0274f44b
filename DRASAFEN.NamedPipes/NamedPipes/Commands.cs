/*
 * Declares the commands exchanged with the main application over the pipe. Each class adds only a
 * type, because Command's constructor builds the operation name from the class name minus
 * "Command", so renaming a class changes what goes on the wire. Inbound commands register under
 * that name when constructed, and the reader thread routes operations to them. Outbound commands
 * carry a target and a fresh id, and replies are matched back to them by that id.
 */
namespace DRASAFEN.NamedPipes
{
    // Inbound: sent by the main application to the dialog.
    public class RefreshCommand : InboundCommand { }
    /// <summary>
    /// Registration is keyed by name, so constructing a second DetachCommand replaces the first:
    /// only the newest instance is raised and answers.
    /// </summary>
    public class DetachCommand : InboundCommand { }

    // Outbound: sent by the dialog; the target is a device label or "DRASAFEN".
    public class GetDevicesCommand : OutboundCommand { public GetDevicesCommand(string target) : base(target) { } }
    /// <summary>
    /// Every construction gets a new id. Sending the same instance twice reuses its id, so replies
    /// to both sends reach the same handler.
    /// </summary>
    public class HideDLCommand : OutboundCommand { public HideDLCommand(string target) : base(target) { } }
    public class GetPortsCommand : OutboundCommand { public GetPortsCommand(string target) : base(target) { } }
    public class HelpCommand : OutboundCommand { public HelpCommand(string target) : base(target) { } }
    public class GetPortSettingsCommand : OutboundCommand { public GetPortSettingsCommand(string target) : base(target) { } }
    public class SetPortSettingsCommand : OutboundCommand { public SetPortSettingsCommand(string target) : base(target) { } }
    public class ResetDLPortsCommand : OutboundCommand { public ResetDLPortsCommand(string target) : base(target) { } }
    public class GetSDCardStatusCommand : OutboundCommand { public GetSDCardStatusCommand(string target) : base(target) { } }
    public class GetCFCardStatusCommand : OutboundCommand { public GetCFCardStatusCommand(string target) : base(target) { } }
    public class GetDLGroupsCommand : OutboundCommand { public GetDLGroupsCommand(string target) : base(target) { } }
    public class GetDLActiveGroupCommand : OutboundCommand { public GetDLActiveGroupCommand(string target) : base(target) { } }
    public class AddDLGroupsCommand : OutboundCommand { public AddDLGroupsCommand(string target) : base(target) { } }
    public class DeleteDLGroupsCommand : OutboundCommand { public DeleteDLGroupsCommand(string target) : base(target) { } }
    public class ClearDLGroupsCommand : OutboundCommand { public ClearDLGroupsCommand(string target) : base(target) { } }
    public class ResetDLGroupsCommand : OutboundCommand { public ResetDLGroupsCommand(string target) : base(target) { } }
    /// <summary>
    /// Sent with the target "DRASAFEN" it is addressed to the main application rather than to a
    /// device label.
    /// </summary>
    public class GetDRASAFENStatusCommand : OutboundCommand { public GetDRASAFENStatusCommand(string target) : base(target) { } }
    public class GetLogListCommand : OutboundCommand { public GetLogListCommand(string target) : base(target) { } }
    public class GetDLFileListCommand : OutboundCommand { public GetDLFileListCommand(string target) : base(target) { } }
    public class ActivateDLGroupCommand : OutboundCommand { public ActivateDLGroupCommand(string target) : base(target) { } }
    public class GetDLFileInfoCommand : OutboundCommand { public GetDLFileInfoCommand(string target) : base(target) { } }
    public class DeleteDLFilesCommand : OutboundCommand { public DeleteDLFilesCommand(string target) : base(target) { } }
    public class RenameDLFileCommand : OutboundCommand { public RenameDLFileCommand(string target) : base(target) { } }
    public class DoCFCardFormatCommand : OutboundCommand { public DoCFCardFormatCommand(string target) : base(target) { } }
    public class DoSDCardFormatCommand : OutboundCommand { public DoSDCardFormatCommand(string target) : base(target) { } }
    public class DownloadDLFilesCommand : OutboundCommand { public DownloadDLFilesCommand(string target) : base(target) { } }
    /// <summary>
    /// A CancelCommand has its own id, so replies to it raise its own event, not the event of the
    /// command it cancels.
    /// </summary>
    public class CancelCommand : OutboundCommand { public CancelCommand(string target) : base(target) { } }
}
