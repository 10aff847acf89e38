/*
 * Reads four fixed ASCII fields from one device memory bank and stores them as one device-info row
 * once the software version arrives. PerformLogic resets the cached fields and issues four reads
 * that share one callback. OnReadResponse tells the responses apart by start address and caches
 * each decoded string.
 */
using System.Collections.Generic;
using Utility;
using NetworkLayout;
using CommLayer;
using CommLayerInterface;
using System.Text;
using DeviceLayerInterface;
using FeatureGenerics.ViewModel;
using FeatureGenerics.Scripts;

internal class PowerBoxScript : PowerBoxScriptBase
{
    private const byte SERIAL_NUMBER_ADDRESS = 0x04;
    private const byte COMMERCIAL_DESIGNATION_10NC_ADDRESS = 0x10;
    private const byte COMMERCIAL_DESIGNATION_LLC_ADDRESS = 0x20;
    private const byte SW_VERSION_ADDRESS = 0x39;

    private const ushort POWERBOX_MB = 0x5400;

    internal PowerBoxScript(ICommunicationManager commManager)
        : base(commManager)
    {
    }

    public override List<ushort> UsedMemoryBanks()
    {
        return new List<ushort> { POWERBOX_MB };
    }

    protected override void PerformLogic(NetworkNode node)
    {
        DeleteVariables();
        // Spans: serial 0x04–0x0F (12 bytes), 10NC 0x10–0x1F and LLC 0x20–0x2F (16 each), software
        // version 0x39–0x44 (12).
        ReadMemoryBank(POWERBOX_MB, SERIAL_NUMBER_ADDRESS, 12, OnReadResponse, node);
        ReadMemoryBank(POWERBOX_MB, COMMERCIAL_DESIGNATION_10NC_ADDRESS, 16, OnReadResponse, node);
        ReadMemoryBank(POWERBOX_MB, COMMERCIAL_DESIGNATION_LLC_ADDRESS, 16, OnReadResponse, node);
        ReadMemoryBank(POWERBOX_MB, SW_VERSION_ADDRESS, 12, OnReadResponse, node);
    }

    private void OnReadResponse(CommunicationMessage message)
    {
        byte addr = message.Addr;

        switch (addr)
        {
            case SERIAL_NUMBER_ADDRESS:

                // Bytes are decoded as ASCII verbatim, so any padding bytes in the field stay in
                // the string.
                _serialNumber = Encoding.ASCII.GetString(message.Data);
                break;

            default:
                if (addr == COMMERCIAL_DESIGNATION_10NC_ADDRESS)
                {
                    _commercialDesignation10Nc = Encoding.ASCII.GetString(message.Data);
                }
                if (addr == COMMERCIAL_DESIGNATION_LLC_ADDRESS)
                {
                    _commercialDesignationLlc = Encoding.ASCII.GetString(message.Data);
                }
                // The row is written only on the software-version response, using whatever the
                // other three fields hold then; a field whose response has not arrived is stored
                // as the empty string set by DeleteVariables.
                if (addr == SW_VERSION_ADDRESS)
                {
                    _swVersion = Encoding.ASCII.GetString(message.Data);
                    StoreDeviceInfo(_serialNumber, _commercialDesignation10Nc, _commercialDesignationLlc, _swVersion);
                }       
                break;
        }
    }



    private void DeleteVariables()
    {
        _commercialDesignation10Nc = string.Empty;
        _commercialDesignationLlc = string.Empty;
        _swVersion = string.Empty;
        _serialNumber = string.Empty;
    }


    private string _serialNumber;
    private string _commercialDesignation10Nc;
    private string _commercialDesignationLlc;
    private string _swVersion;
}
