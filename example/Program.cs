/*
 * Points the user folder at the example's own directory, then reads the pump, pipe-layout and
 * break-pipe settings through HVACUserSetting and prints them. It then swaps the stored spider
 * connect style for the other of two enum names and writes it. Finally a new instance reads the
 * style back.
 */
using System;
using System.IO;
using AuxiliaryTools;
using WelviVio.LIB;

// The user's HVAC.XML goes into a folder of the example's own instead of the application-data folder.
Product.UserDataLocation = Path.Combine(AppContext.BaseDirectory, "UserData");

HVACUserSetting setting = new HVACUserSetting();
PumpCoilSetParam pump = setting.GetPumpValveText();
Console.WriteLine($"Pump: supply water {pump.SupplyWater}, valve {pump.DefaultValve}");
Console.WriteLine("Pipe layout: " + string.Join(", ", setting.GetPipeAlignText()));
BreakPipePara breakPipe = setting.ReadBreakPipeData();
Console.WriteLine($"Break pipe: type {breakPipe.BreakType}, gaps {breakPipe.OnePtBreakGap} / {breakPipe.MorePtBreakGap}");

string style = setting.GetOrderPipesBySpacingSpiderConnectStyleText();
// Picks the name that is not current, so each run toggles the stored value: AreaSelection becomes
// ConfirmAreaSelection, and any other text, including empty, becomes AreaSelection.
string other = style == nameof(ConnectStyleEnum.AreaSelection)
    ? nameof(ConnectStyleEnum.ConfirmAreaSelection) : nameof(ConnectStyleEnum.AreaSelection);
Console.WriteLine($"Spider connect style: {style}, writing {other}");
setting.WriteOrderPipesBySpacingSpiderConnectStyleText(other);
// Read through a new instance, so the output shows what another reader sees after the write.
Console.WriteLine("Read again: " + new HVACUserSetting().GetOrderPipesBySpacingSpiderConnectStyleText());
