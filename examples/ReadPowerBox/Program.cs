using System;
using System.IO;
using CommLayer;
using FeatureGenerics.Interfaces;
using FeatureGenerics.Scripts;
using NetworkLayout;

/// <summary>
/// Does the host's part: reads a power box whose memory bank 0x5400 holds the bytes of a file.
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.WriteLine("usage: ReadPowerBox <file holding memory bank 0x5400 from address 0>");
            return 1;
        }

        IFeaturePlugin plugin = new FeaturePowerBox.FeaturePowerBox();
        var node = new NetworkNode();
        FeatureScript script = plugin.GetScript(FeaturePowerBoxScripts.Read, new CommunicationManager());
        foreach (ushort bank in script.UsedMemoryBanks())
            node.MemoryBanks[bank] = File.ReadAllBytes(args[0]);

        var viewModel = plugin.GetViewModel(1);
        var dataHandler = plugin.GetDataHandler(viewModel);
        dataHandler.Script = script;
        dataHandler.ReadNode = node;
        dataHandler.ReadConfiguration();

        foreach (var parameter in viewModel.Parameters.Values)
            Console.WriteLine(parameter.Label + ": " + parameter.ObjectValue);
        return 0;
    }
}
