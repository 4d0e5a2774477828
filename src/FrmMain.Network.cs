/*
 * Decodes input reports from a polled relay network and keeps the host's model of that network in
 * step. PollForUCCPackets reads reports while the unread count in byte 2 stays above 0 and the
 * device is detected. InterpretUCCPacket dispatches on the code in byte 3 to the connection,
 * poll-response and RSA scan handlers. Those handlers update per-node records in net_db, links in
 * link_db and downstream poll lists in dsp_list, resend pending commands and redraw nodes, links
 * and plots. current_link and previous_link carry link endpoints between the lookups and the
 * assign and free helpers, and GUIDexists loads current_guid, current_description and
 * NodeConfigArrayPointer for its callers. The rest builds the editable node description grid over
 * myNodeConfig, saves it to the config file and opens one relay monitor window per node.
 */
using Northwoods.Go;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MeldeVex
{
	internal partial class FrmMain : Form, IFormAdministrator
	{
    #region NETWORK UTILITIES
    #region FIND NEXT ACTIVE POLLED NODE
    /// <summary>
    /// Advances current_polled_node round-robin over indexes 1 to MAX_NETWORK_NODES-1, never
    /// landing on 0, and skips slots whose net_id is 0. With a limit of 5, a current value of 4
    /// wraps to 1; if slots 1 and 2 are empty and 3 is active, the loop stops at 3 with counter 3,
    /// and 3 is returned.
    /// </summary>
    private int FindNextActiveNode()
    {
      int counter = 1;
      current_polled_node++;
      if (current_polled_node > MAX_NETWORK_NODES - 1) {
        current_polled_node = 1;
      }
      while ((counter < MAX_NETWORK_NODES) && (net_db[current_polled_node].net_id == 0))
      {
        counter++;
        if (current_polled_node < (MAX_NETWORK_NODES - 1)) {
          current_polled_node++;
        }
        else {
          current_polled_node = 1;
        }

      }
      // counter reaches MAX_NETWORK_NODES only after a whole lap of empty slots, so that value,
      // not an index, comes back when nothing is active and callers must range-check it.
      if (counter == MAX_NETWORK_NODES) {
        return counter;
      }
      else {
        return current_polled_node;
      }
    }
    #endregion //FIND NEXT ACTIVE NODE
    #region POLL FOR UCC PACKETS
    private void PollForUCCPackets()
    {
      // Seeds the count at 1. InterpretUCCPacket is the only place it is overwritten, so when a
      // read is skipped (failed transaction, or byte 2 equal to 254) the count stays positive and
      // the loop reads again while the device is detected.
      unread_ucc_packet_count = 1;
      // In playback no read is made here; byte 2 is forced to 1 so InterpretUCCPacket takes its
      // normal decoding path for exactly one packet.
      if (Playback == true) {//does only one poll
        inputReportBuffer[2] = 1;
        InterpretUCCPacket();
      }
      else
      {
        if (myDeviceDetected == true)
        {
          do
          {
            GetLocalSystemUCC();
            if ((transaction_successful == true) && (inputReportBuffer[2] != 254)) {
              InterpretUCCPacket();
            }
          } while ((unread_ucc_packet_count > 0) && (myDeviceDetected == true));
        }
      }
    }
    #endregion // POLL FOR UCC PACKETS

    private void InterpretUCCPacket()
    {
      // Byte 2 is the count of packets still unread and drives the loop in PollForUCCPackets. A
      // count of 100 or more sends a reset request instead of decoding, and a count of 0 decodes
      // nothing and ends the loop.
      unread_ucc_packet_count = inputReportBuffer[2];
      if (unread_ucc_packet_count >= 100)
      {
        SetLocalSystemUCCReset();
        SendReceiveUSBTransaction();
      }
      else
      {
        if (inputReportBuffer[2] > 0)
        {
          // Logging takes precedence over playback when both are set; either call runs before the
          // packet is dispatched.
          if (Logging == true) //Transparent to FrmMain
          {
            LogPollRecord();
          }
          else if (Playback == true)
          {
            GetLogRecord();
          }
          // Codes 1 to 5 go to the handlers below; code 0 and any other value are ignored. Every
          // handler except the connection request takes its node id from byte 4.
          switch (inputReportBuffer[3]) //Switches over Packet Code
          {
            case 0:
              break;
            case 1:
              ProcessConnectionRequest();
              break;
            case 2:
              ProcessPollResponse1();
              break;
            case 3:
              ProcessPollResponse2();
              break;
            case 4:
              RSAScan1();
              break;
            case 5:
              RSAScan2();
              break;
          }
        }
      }
    }
    #endregion
    #region NETWORK FUNCTIONS
    #region RSA SCAN  
    /// <summary>
    /// Fills rows 0 to 4 of the node's RSA plot from five byte pairs starting at byte 5: row i
    /// reads bytes 5+2i and 6+2i, so row 2 reads bytes 9 and 10. The data is not marked available
    /// until RSAScan2 supplies the remaining rows.
    /// </summary>
    private void RSAScan1()
    {

      int data = 5;
      byte node_id  = inputReportBuffer[4];
      if (node_id >= MAX_NETWORK_NODES)
        return;

      for (int i = 0; i < 5; i++)
      {
        net_db[node_id].RSAPlotData[i, 0] = inputReportBuffer[data];
        net_db[node_id].RSAPlotData[i, 1] = inputReportBuffer[data + 1];
        data++; data++;
      }
    }
    /// <summary>
    /// Fills rows 5 to 10 from six pairs starting at byte 5 (row 5+i reads bytes 5+2i and 6+2i, so
    /// row 10 reads bytes 15 and 16). It then marks the 11-row plot available and clears the
    /// pending request that ProcessPollResponse1 keeps resending.
    /// </summary>
    private void RSAScan2()
    {
      int data = 5;
      byte node_id = inputReportBuffer[4];
      if (node_id >= MAX_NETWORK_NODES)
        return;
      for (int i = 0; i < 6; i++)
      {
        net_db[node_id].RSAPlotData[i + 5, 0] = inputReportBuffer[data];
        net_db[node_id].RSAPlotData[i + 5, 1] = inputReportBuffer[data + 1];
        data++; data++;
      }
      net_db[node_id].RSAPlotDataAvailable = true;
      net_db[node_id].RSAScanRequestPending = false;
    }
    #endregion // RSA SCAN
    #region LINK UTILITIES
    /// <summary>
    /// Finds the link whose downlink is node_id, copies its endpoints into previous_link for the
    /// caller, then clears the slot so AssignLinkID can reuse it. When nothing matches, the scan
    /// stops at index MAX_NETWORK_NODES-1, and that slot is the one copied and cleared.
    /// </summary>
    private void DeAssignLinkID(int node_id)
    {
      int link_index = 0;
      while ((link_index < (MAX_NETWORK_NODES - 1 )) && (!((link_db[link_index].DownlinkNode == node_id))))
      {
        link_index++;
      }
      previous_link.UplinkNode = link_db[link_index].UplinkNode;
      previous_link.DownlinkNode = link_db[link_index].DownlinkNode;
      link_db[link_index].UplinkNode = 0;
      link_db[link_index].DownlinkNode = 0;
      link_db[link_index].LinkType = LinkType.NONE;
    }
    /// <summary>
    /// Takes the first slot whose DownlinkNode is 0 and fills it from current_link, which the
    /// caller must set first; ProcessPollResponse1 sets it from the packet. Example: slots 0 and 1
    /// in use and current_link 7 to 4 give slot 2, typed RR unless 7 is MASTER_NODE_NUMBER, in
    /// which case it is MR.
    /// </summary>
    private int AssignLinkID()
    {
      int link_index = 0;
      while ((link_index < MAX_NETWORK_NODES) && (link_db[link_index].DownlinkNode != 0))
      {
        ++link_index;
      }
      link_db[link_index].UplinkNode = current_link.UplinkNode;
      link_db[link_index].DownlinkNode = current_link.DownlinkNode;
      if (current_link.UplinkNode == MASTER_NODE_NUMBER)
        link_db[link_index].LinkType = LinkType.MR;
      else
        link_db[link_index].LinkType = LinkType.RR;
      return (link_index);
    }
    /// <summary>
    /// Linear search of net_db indexes 0 to MAX_NETWORK_NODES-2 for a slot whose net_id equals
    /// node_id. Reaching index MAX_NETWORK_NODES-1 counts as not found, the same sentinel rule the
    /// link lookups use.
    /// </summary>
    private bool NodeExists(int node_id)
    {
      int net_index;
      net_index = 0;

      while ((net_index < MAX_NETWORK_NODES - 1 ) && (node_id != net_db[net_index].net_id))
        net_index++;
        if (net_index == (MAX_NETWORK_NODES - 1)){
            return (false);
        }
        else{
            return (true);
        }
      
    }
    /// <summary>
    /// Returns the index of the link whose downlink is node, or MAX_NETWORK_NODES-1 as the
    /// not-found sentinel. FindLinkByUplink follows the same rule for the uplink.
    /// </summary>
    private int FindLinkByDownlink(int node)
    {
      int counter = 0;
      while ((counter < (MAX_NETWORK_NODES - 1)) && ((link_db[counter].DownlinkNode != node)))
        counter++;
      return (counter);
    }
    private int FindLinkByUplink(int node)
    {
      int counter = 0;
      while ((counter < (MAX_NETWORK_NODES - 1)) && ((link_db[counter].UplinkNode != node)))
        counter++;
      return (counter);
    }
    #endregion
    #region BCD2FLOAT
    /// <summary>
    /// Decodes a packed byte whose high nibble is the whole part and whose low nibble is tenths:
    /// 0x25 gives 2 + 5 × 0.1 = 2.5. It is used for the packet error rate and ALO threshold plots.
    /// </summary>
    private float BCD2Float(int bcd)
    {
      int int_part = bcd >> 4;
      float dec_part = (bcd & 0x0F) * 0.1f;
      return (int_part + dec_part);
    }
    #endregion
    #region PROCESS POLL RESPONSE 2 PACKET
    private void ProcessPollResponse2()
    {
      // The node id must be in range and present in net_db; otherwise the packet is dropped with
      // no change.
      int node_id = inputReportBuffer[4];
      if ((node_id < MAX_NETWORK_NODES) && NodeExists(node_id))
      {
        // Any accepted response clears the node's missed-poll count.
        net_db[node_id].missed_polls = 0;
        net_db[node_id].ALO_threshold = inputReportBuffer[5];
        // While a threshold command is pending and the node reports a value other than the target,
        // the command is sent again. The pending flag is then cleared whichever branch ran.
        if ((inputReportBuffer[5] != (byte)net_db[node_id].target_ALO_threshold) && net_db[node_id].ALO_threshold_command_pending == true)
        {
          SetNetworkALO_threshold((byte)net_db[node_id].target_ALO_threshold, node_id);
        }
        net_db[node_id].ALO_threshold_command_pending = false;
        // Bytes 6 to 16 fill DS1 to DS11, but only DS1 to DS6 are joined into DSPListString, one
        // per line.
        net_db[node_id].DS1 = inputReportBuffer[6];
        net_db[node_id].DS2 = inputReportBuffer[7];
        net_db[node_id].DS3 = inputReportBuffer[8];
        net_db[node_id].DS4 = inputReportBuffer[9];
        net_db[node_id].DS5 = inputReportBuffer[10];
        net_db[node_id].DS6 = inputReportBuffer[11];
        net_db[node_id].DS7 = inputReportBuffer[12];
        net_db[node_id].DS8 = inputReportBuffer[13];
        net_db[node_id].DS9 = inputReportBuffer[14];
        net_db[node_id].DS10 = inputReportBuffer[15];
        net_db[node_id].DS11 = inputReportBuffer[16];
        net_db[node_id].DSPListString = net_db[node_id].DS1
                                           + "\r\n" + net_db[node_id].DS2
                                           + "\r\n" + net_db[node_id].DS3
                                           + "\r\n" + net_db[node_id].DS4
                                           + "\r\n" + net_db[node_id].DS5
                                           + "\r\n" + net_db[node_id].DS6;

        // Byte 17 is read as signed, so 236 becomes -20; F = C × 1.8 + 32 turns that into -4.0,
        // stored as text with one decimal. A byte of 25 would give 77.0.
        sbyte temp = (sbyte)inputReportBuffer[17];
        double num = temp * 1.8 + 32;

        net_db[node_id].Temperature = num.ToString("N1");
      }

    }
    #endregion
    #region PROCESS POLL RESPONSE 1 PACKET
    private void ProcessPollResponse1()
    {
     bool packetInterpreted = false;

      // The packet is rejected when the code byte is 255, when the uplink in byte 16 is above
      // MAX_NETWORK_NODES and is not the master number, or when the node id in byte 4 is out of
      // range.
      if ((inputReportBuffer[3] == 255) || (inputReportBuffer[16] > (MAX_NETWORK_NODES) && (inputReportBuffer[16] != MASTER_NODE_NUMBER)) || (inputReportBuffer[4] >= MAX_NETWORK_NODES))
      {
        packetInterpreted = false;
      }
      else
      {
        bool channel_change = false;
        bool uplinkChange = false;
        bool rxdiv_change = false;
        packetInterpreted = true;
        // current_link holds the endpoints reported by this packet. AssignLinkID copies them into
        // link_db later in this method, and the uplink comparison below uses them to detect a
        // move.
        current_link.UplinkNode = inputReportBuffer[16];
        int node_id = inputReportBuffer[4];
        current_link.DownlinkNode = node_id;
        // The count is cleared before the existence check, so any in-range id is reset even when
        // no node holds it.
        net_db[node_id].missed_polls = 0;

        if (NodeExists(node_id))
        {
          net_db[node_id].PollCounter++;
          // Byte 5 is a bit field, from bit 7 down: antenna, delay mode, channel select mode,
          // transmit enable, audio mode, receive diversity and transmit diversity. Bit 0, uplink
          // transmit diversity, is the only one whose change is tracked.
          if ((inputReportBuffer[5] & 128) != 0) { net_db[node_id].current_ant = 1; } else { net_db[node_id].current_ant = 0; }
          if ((inputReportBuffer[5] & 64) != 0) { net_db[node_id].audio_delay_mode = 1; } else { net_db[node_id].audio_delay_mode = 0; }
          if ((inputReportBuffer[5] & 32) != 0) { net_db[node_id].ChannelSelectMode = 1; } else { net_db[node_id].ChannelSelectMode = 0; }
          if ((inputReportBuffer[5] & 16) != 0) { net_db[node_id].TxEnabled = true; } else { net_db[node_id].TxEnabled = false; }
          if ((inputReportBuffer[5] & 8) != 0) { net_db[node_id].audio_mode = 1; } else { net_db[node_id].audio_mode = 0; }
          if ((inputReportBuffer[5] & 4) != 0) { net_db[node_id].RxDiversityEnabled = true; } else { net_db[node_id].RxDiversityEnabled = false; }
          if ((inputReportBuffer[5] & 2) != 0) { net_db[node_id].TXDiversityEnabled = true; } else { net_db[node_id].TXDiversityEnabled = false; }
          bool ULTXcheck = false;
          if ((inputReportBuffer[5] & 1) == 1) { ULTXcheck = true; } else { ULTXcheck = false; }
          // A change of bit 0 sets rxdiv_change, which later reapplies the downlink channels of an
          // existing link.
          if (ULTXcheck != net_db[node_id].ULTXDiversityEnabled) //If something changed
            rxdiv_change = true;
          net_db[node_id].ULTXDiversityEnabled = ULTXcheck;

          net_db[node_id].rx_rssi_ant1 = inputReportBuffer[6];
          net_db[node_id].rx_rssi_ant2 = inputReportBuffer[7];
          net_db[node_id].tx_dl_power = inputReportBuffer[8];
          net_db[node_id].tx_ul_power = inputReportBuffer[8];
          // Channels are packed one per nibble. The stored pair is repacked and compared with the
          // new byte before it is overwritten: stored 3 and 10 make 0x3A, so a new byte 0x3B sets
          // the change flag and is split into 3 and 11.
          if (((net_db[node_id].tx_dl_channel1 << 4) | net_db[node_id].tx_dl_channel2) != inputReportBuffer[9]) //If something changed
            channel_change = true;
          net_db[node_id].tx_dl_channel1 = inputReportBuffer[9] >> 4;
          net_db[node_id].tx_dl_channel2 = inputReportBuffer[9] & 0x0F;
          // Same nibble check for the receive channels; a change here shares rxdiv_change with the
          // diversity bit.
          if (((net_db[node_id].rx_channel1 << 4) | net_db[node_id].rx_channel2) != inputReportBuffer[10]) //If something changed
            rxdiv_change = true;
          net_db[node_id].rx_channel1 = inputReportBuffer[10] >> 4;
          net_db[node_id].rx_channel2 = inputReportBuffer[10] & 0x0F;
          net_db[node_id].packet_error_rate = inputReportBuffer[11];

          // Byte 12 is scaled so that 122 reads as 100 percent: 61 gives 61 × 100 / 122 = 50, and
          // the integer cast below drops any fraction.
          float peak_percent = (float)inputReportBuffer[12];
          peak_percent = peak_percent * 100 / 122;

          net_db[node_id].audio_peak = (int)peak_percent;

          net_db[node_id].audio_delay = inputReportBuffer[13];
          if (net_db[node_id].tx_ul_channel != inputReportBuffer[14]) //If something changed
            uplinkChange = true;
          net_db[node_id].tx_ul_channel = inputReportBuffer[14];
          net_db[node_id].audio_output_gain = inputReportBuffer[15];
          net_db[node_id].node_role = node_role.RELAY;
          net_db[node_id].audio_out_mode = inputReportBuffer[17] >> 4;
          // Outside an active poll list, the DSP list text is cleared on every response.
          if (!PollListActive)
            net_db[node_id].DSPListString = "";
          // The same pattern is used for gain, delay and output connector. While a command is
          // pending and the node still reports a different value, the command is resent on each
          // response. Once the values agree, or nothing is pending, the target is reset to the
          // reported value and the pending flag is cleared.
          if (((byte)net_db[node_id].audio_output_gain != (byte)net_db[node_id].target_audio_output_gain) && (net_db[node_id].audio_volume_command_pending == true))
          {
            SetNetworkAudioGain(net_db[node_id].target_audio_output_gain, node_id);
          }

          else
          {
            net_db[node_id].target_audio_output_gain = inputReportBuffer[15];
            net_db[node_id].audio_volume_command_pending = false;
          }
          if ((net_db[node_id].audio_delay != (byte)net_db[node_id].target_audio_delay) && (net_db[node_id].audio_delay_command_pending == true))
          {
            SetNetworkAudioDelay(net_db[node_id].target_audio_delay, node_id);
          }
          else
          {
            net_db[node_id].target_audio_delay = inputReportBuffer[13];
            net_db[node_id].audio_delay_command_pending = false;
          }
          if ((net_db[node_id].audio_out_mode != (byte)net_db[node_id].target_audio_out_mode) && (net_db[node_id].audio_out_connector_command_pending == true))
          {
            SetNetworkAudioOutConnector(net_db[node_id].target_audio_out_mode, node_id);
          }
          else
          {
            // The output connector mode is the high nibble of byte 17: 0x20 gives mode 2.
            net_db[node_id].target_audio_out_mode = inputReportBuffer[17] >> 4;
            net_db[node_id].audio_out_connector_command_pending = false;
          }
          // Unlike the other settings, a pending ALO threshold is not cleared here. The resend is
          // followed by PollNetworkDevice(2), and the flag is cleared only in
          // ProcessPollResponse2.
          if (((net_db[node_id].target_ALO_threshold != net_db[node_id].ALO_threshold) && (net_db[node_id].ALO_threshold_command_pending == true)))
          {
            SetNetworkALO_threshold((byte)net_db[node_id].target_ALO_threshold, node_id);
            PollNetworkDevice(2);
          }
          // While a scan is pending, WaitCount counts down on every accepted response. At 0 the
          // request is sent and the count restarts at 5, so the request repeats every fifth
          // response until RSAScan2 clears the flag. WaitCount is one field, so pending nodes all
          // count against the same value.
          if (net_db[node_id].RSAScanRequestPending)
          {
            if (WaitCount > 0) WaitCount--;
            if (WaitCount == 0)
            {
              SetNetworkRSAScanRequest(node_id);
              WaitCount = 5;
            }
          }
          // A node that appears as the uplink of some link loses its transmit stub. A node that is
          // no link's uplink gets a stub built from its downlink channels and transmit enable.
          int link_index = FindLinkByUplink(node_id);
          
          
          
          //this is to keep tx_stubs in order
          if (link_index != MAX_NETWORK_NODES - 1)
          {
              RemoveTXStub(net_db[node_id].net_id); 
          }
          else 
          {
              AddTXStub(net_db[node_id].net_id, net_db[node_id].tx_dl_channel1, net_db[node_id].tx_dl_channel2, net_db[node_id].TxEnabled);
          
          }

          // On the first sighting of the node's link, current_link is registered and both
          // directions are drawn: downlink on the receive channels, uplink on tx_ul_channel.
          link_index = FindLinkByDownlink(node_id);
          if (link_index == (MAX_NETWORK_NODES - 1))
          {
            link_index = AssignLinkID();
            CreateLink(link_index, link_db[link_index].UplinkNode, link_db[link_index].DownlinkNode, updown.DOWN, net_db[node_id].rx_channel1, net_db[node_id].ULTXDiversityEnabled, net_db[node_id].rx_channel2);
            CreateLink(link_index, link_db[link_index].DownlinkNode, link_db[link_index].UplinkNode, updown.UP, net_db[node_id].tx_ul_channel, net_db[node_id].ULTXDiversityEnabled, net_db[node_id].tx_ul_channel);
          }
          else
          {
            // The node has moved to a new uplink. The order matters: free the old link (which
            // fills previous_link), redraw the node, update the old parent's poll list, then add
            // and register the new link, which is drawn at the slot AssignLinkID returns.
            if (current_link.UplinkNode != link_db[link_index].UplinkNode)
            {
              DeAssignLinkID(node_id);

              DeleteRelayNode(node_id);
              UpdatePollList(previous_link.UplinkNode, previous_link.DownlinkNode, AddRemove.REMOVE);
              SendDSPPollList(previous_link.UplinkNode);
              AddNewRelayNode(node_id, net_db[node_id].tx_dl_channel1);
              link_index = AssignLinkID();
              CreateLink(link_index, link_db[link_index].UplinkNode, link_db[link_index].DownlinkNode, updown.DOWN, net_db[node_id].rx_channel1, net_db[node_id].ULTXDiversityEnabled, net_db[node_id].rx_channel2);
              CreateLink(link_index, link_db[link_index].DownlinkNode, link_db[link_index].UplinkNode, updown.UP, net_db[node_id].tx_ul_channel, net_db[node_id].ULTXDiversityEnabled, net_db[node_id].tx_ul_channel);
              net_db[node_id].ul_node_id = current_link.UplinkNode;
              UpdatePollList(current_link.UplinkNode, current_link.DownlinkNode, AddRemove.ADD);
              SendDSPPollList(current_link.UplinkNode);
            }
            else
            {
              // With the uplink unchanged, channels are redrawn only when the tracked values
              // changed. The uplink redraw always passes true for the diversity argument.
              if (rxdiv_change) //If something changed
              {
                ChangeLinkChannelNumber(link_index, net_db[node_id].rx_channel1, net_db[node_id].ULTXDiversityEnabled, net_db[node_id].rx_channel2, link_dir.DL);
              }
              if (uplinkChange)
              {
                ChangeLinkChannelNumber(link_index, net_db[node_id].tx_ul_channel, true, net_db[node_id].tx_ul_channel, link_dir.UL);
              }
            }
          }
          UpdateRelayMonitorWindow(node_id);
          UpdateSummaryScreen(node_id);
          // Only the node selected in the UI feeds the master plots. masterPlotX is a shared x
          // value advanced once per response from that node, and RSSI is plotted negated, so a
          // stored 70 shows as -70.
          if (selected_node == node_id)
          {
            masterPlotX++;
            float temp1;
            //RSSI Plot
            plotMasterRSSI.Channels.Trace[0].AddXY(masterPlotX, -net_db[node_id].rx_rssi_ant1);
            plotMasterRSSI.Channels.Trace[1].AddXY(masterPlotX, -net_db[node_id].rx_rssi_ant2);
                        
            //Packet Plot
            temp1 = BCD2Float(net_db[node_id].packet_error_rate);
            // Both PER traces use the packed nibble format, so a stored 0x12 plots as 1.2.
            float temp2 = BCD2Float(net_db[node_id].ALO_threshold);
            plotMasterPER.Channels.Trace[0].AddXY(masterPlotX, temp1);
            plotMasterPER.Channels.Trace[1].AddXY(masterPlotX, temp2);

            ledFrameLocked.Value = true;
          }
          channel_change = false;
          rxdiv_change = false;
        }
      }
    }
    #endregion PROCESS POLL RESPONSE 1 PACKET
    #region POLL LIST METHODS
    /// <summary>
    /// Removes dl_node_id from this node's downstream list by shifting the later entries left and
    /// clearing the last entry. When the id is absent, the list is left as it is.
    /// </summary>
    private void RemoveNodeFromPollList(int this_node_id, int dl_node_id)
    {
      // Example with a row of 3, 5, 7, 0: removing 5 stops the search at index 1. The shift copies
      // 7 into index 1 and 0 into index 2, and the last entry is zeroed, leaving 3, 7, 0, 0.
      int counter = 0;
      while ((counter < (MAX_DOWNSTREAM_NODES - 1)) && ((dsp_list[this_node_id, counter] != dl_node_id)))
        counter++;
      if (dsp_list[this_node_id, counter] != dl_node_id)
        return;
      if (counter < MAX_DOWNSTREAM_NODES)
      {
        while (counter < (MAX_DOWNSTREAM_NODES - 1))
        {
          dsp_list[this_node_id, counter] = dsp_list[this_node_id, counter + 1];
          counter++;
        }
      }
      dsp_list[this_node_id, MAX_DOWNSTREAM_NODES - 1] = 0;
    }
    private void AddNodeToPollList(int this_node_id, int dl_node_id)
    {
      // The search stops at the first empty entry (0), at an entry already holding dl_node_id, or
      // at the last index. A duplicate returns with no change; otherwise the id goes where the
      // search stopped, so 3, 5, 0 plus 7 gives 3, 5, 7.
      int counter = 0;
      while ((counter < (MAX_DOWNSTREAM_NODES - 1)) && (dsp_list[this_node_id, counter] != 0) && ((dsp_list[this_node_id, counter] != dl_node_id)))
        counter++;
      if (dsp_list[this_node_id, counter] == dl_node_id)
        return;
      if (counter < MAX_DOWNSTREAM_NODES)
        dsp_list[this_node_id, counter] = dl_node_id;
    }
    private void UpdatePollList(int this_node_id, int dl_node_id, AddRemove action)
    {
      // The master uplink marker MASTER_NODE_NUMBER is stored in poll-list row 0.
      if (this_node_id == MASTER_NODE_NUMBER)
        this_node_id = 0;
      // Adds are range-checked, with the row index compared against MAX_DOWNSTREAM_NODES; removes
      // are passed through as given. Callers pass the uplink as the row and the child as the
      // entry.
      if (action == AddRemove.ADD && this_node_id < MAX_DOWNSTREAM_NODES)
        AddNodeToPollList(this_node_id, dl_node_id);
      else if (action == AddRemove.REMOVE)
        RemoveNodeFromPollList(this_node_id, dl_node_id);
    }
    #endregion
    #region UPDATE NODE PROPERTIES TO FrmMain
    private void UpdateNodeParameters(int node)
    {
      labelNodeID.Text = "Node " + selected_node.ToString();

      missed_polls = net_db[node].missed_polls;
      // Missed polls are shown as a percentage of MAX_MISSED_POLLS_ALLOWED (10). For example, 3
      // misses gives 30 percent.
      missed_polls_percent = (missed_polls / MAX_MISSED_POLLS_ALLOWED) * 100f;

      sevenSegmentIntegerDroppedPackets.Value.AsInteger = net_db[node].dropped_packets;

      // counterMissedPolls is the x value of the missed-poll plot and advances by one per call, so
      // each update adds one point.
      counterMissedPolls++;
      this.plotMissedPolls.Channels.Trace[0].AddXY(counterMissedPolls, missed_polls_percent);
    }
    #endregion
    #endregion
    #region PROCESS CONNECTION REQUEST
    private void ProcessConnectionRequest()
    {
      int net_id, counter;

      // Connection requests are handled only once the wait timer has expired; WaitTimerStart at
      // the end restarts the timer after every handled request.
      if (WaitTimerTimeout == true) //WaitTimer based exit criteria.
      {
        // Bytes 4 to 11 carry the joining node's eight GUID bytes, byte 12 the uplink it joined
        // through and byte 13 its ALO threshold.
        joining_node.guid_byte0 = inputReportBuffer[4];
        joining_node.guid_byte1 = inputReportBuffer[5];
        joining_node.guid_byte2 = inputReportBuffer[6];
        joining_node.guid_byte3 = inputReportBuffer[7];
        joining_node.guid_byte4 = inputReportBuffer[8];
        joining_node.guid_byte5 = inputReportBuffer[9];
        joining_node.guid_byte6 = inputReportBuffer[10];
        joining_node.guid_byte7 = inputReportBuffer[11];
        joining_node.uplink_node_number = inputReportBuffer[12];
        joining_node.alo_threshold = inputReportBuffer[13];

        net_id = FindNetIdForJoiningNode();
        // The GUID text is four groups of two hex bytes, so bytes 0x01 to 0x08 give
        // 0102-0304-0506-0708, the form passed to GUIDexists.
        string guid = joining_node.guid_byte0.ToString("X2")
          + joining_node.guid_byte1.ToString("X2")
          + "-" + joining_node.guid_byte2.ToString("X2")
          + joining_node.guid_byte3.ToString("X2")
          + "-" + joining_node.guid_byte4.ToString("X2")
          + joining_node.guid_byte5.ToString("X2")
          + "-" + joining_node.guid_byte6.ToString("X2")
          + joining_node.guid_byte7.ToString("X2");
        // A node joins when a net id is free and its GUID is registered, or unregistered nodes
        // are allowed.
        if ((net_id < MAX_NETWORK_NODES) && (GUIDexists(guid) || (UnregisteredNodesAllowed == true)))
        {
          // Only a GUID not already in net_db is set up; a GUID already held in a slot changes
          // nothing here. Order: claim the slot, build and send the new node's own poll list,
          // wait, add the node to its uplink's list and send that list, then draw the node and add
          // its summary entry.
          if (new_node)
          {
            AssignNetID(net_id);
            InitializeRemoteNodeDSPList(net_id);
            SendDSPPollList(net_id);
            WaitTimer(100);
            UpdatePollList(joining_node.uplink_node_number, net_id, AddRemove.ADD);
            SendDSPPollList(joining_node.uplink_node_number);

            AddNewRelayNode(net_id, 0);
            AddSummaryNode(net_id);


          }
        }
        WaitTimerStart(500);
      }
    }
    #endregion
    #region FIND NET ID FOR JOINING NODE
    /// <summary>
    /// Returns the slot whose GUID matches and clears new_node, or else the first empty slot with
    /// new_node set. Returns MAX_NETWORK_NODES when there is neither a match nor a free slot.
    /// </summary>
    private int FindNetIdForJoiningNode()
    {
      int counter;
      int new_net_id = MAX_NETWORK_NODES;
      new_node = true;

      // The scan starts at 1, so slot 0 is never given to a joining node. A GUID match ends the
      // scan at once; otherwise the lowest empty slot seen is kept, so empty slots 3 and 6 with no
      // match give 3.
      for (counter = 1; counter < MAX_NETWORK_NODES; counter++)
      {
        if ((net_db[counter].guid_byte0 == joining_node.guid_byte0) &&
            (net_db[counter].guid_byte1 == joining_node.guid_byte1) &&
            (net_db[counter].guid_byte2 == joining_node.guid_byte2) &&
            (net_db[counter].guid_byte3 == joining_node.guid_byte3) &&
            (net_db[counter].guid_byte4 == joining_node.guid_byte4) &&
            (net_db[counter].guid_byte5 == joining_node.guid_byte5) &&
            (net_db[counter].guid_byte6 == joining_node.guid_byte6) &&
            (net_db[counter].guid_byte7 == joining_node.guid_byte7))
        {
          new_node = false;
          new_net_id = counter;
          break;
        }
        else if (net_db[counter].net_id == 0)
        {
          if (counter < new_net_id)
            new_net_id = counter;
        }
      }
      return (new_net_id);
    }
    #endregion
    #region DeAssign_NetID
    private void DeAssignNetID(int node_id)
    {
      // DeAssignLinkID below refills previous_link from the link whose downlink is node_id, and
      // that uplink is the poll-list row that gets updated and resent. Order: clear the identity,
      // erase the drawing, free the link, update and send the parent's list, then remove the
      // summary entry.
      previous_link.UplinkNode = link_db[node_id].UplinkNode;
      net_db[node_id].guid_byte0 = 0;
      net_db[node_id].guid_byte1 = 0;
      net_db[node_id].guid_byte2 = 0;
      net_db[node_id].guid_byte3 = 0;
      net_db[node_id].guid_byte4 = 0;
      net_db[node_id].guid_byte5 = 0;
      net_db[node_id].guid_byte6 = 0;
      net_db[node_id].guid_byte7 = 0;
      net_db[node_id].net_id = 0;
      DeleteRelayNode(node_id);
      DeAssignLinkID(node_id);
      UpdatePollList(previous_link.UplinkNode, node_id, AddRemove.REMOVE);
      SendDSPPollList(previous_link.UplinkNode);
      RemoveSummaryNode(node_id);
    }
    #endregion

    #region NODE DESCRIPTIONS - USER EDITABLE REGION
    #region NODE DESCRIPTION METHODS
    //Initializes the class variable implementation
    private void InitNodeDescriptionArray()
    {
      // Builds three text boxes per node: column 0 holds the 1-based row number, column 1 the GUID
      // and column 2 the description. myNodeConfig must already hold an entry for every index, and
      // only columns 1 and 2 are placed in the tables.
      for (int i = 0; i < MAX_NETWORK_NODES; i++)
      {
        NodeDescriptionArray[i, 0] = new TextBox();
        NodeDescriptionArray[i, 1] = new TextBox();
        NodeDescriptionArray[i, 2] = new TextBox();
        NodeDescriptionArray[i, 0].Text = (i + 1).ToString();
        NodeDescriptionArray[i, 1].Text = myNodeConfig[i].GUID;
        NodeDescriptionArray[i, 2].Text = myNodeConfig[i].description;
      }
    }
    //Saves the class variable
    private void SaveNodeDescriptionArray()
    {
      // Copies the GUID and description boxes back into myNodeConfig without writing the file; the
      // Return key handler writes the file afterward.
      for (int i = 0; i < MAX_NETWORK_NODES; i++)
      {
        myNodeConfig[i].GUID = NodeDescriptionArray[i, 1].Text;
        myNodeConfig[i].description = NodeDescriptionArray[i, 2].Text;
      }
    }
    // NODE INFORMATION SCREEN
    public void InitializeNodeDescriptions()
    {
      //Initialze the Grid list
      InitNodeDescriptionArray();

      // TableLayoutPanel Object Property Settings..

      rows = 18;
      NodeDescriptions1.Location = new Point(10, 70);
      NodeDescriptions1.Size = new Size(350, 475);
      NodeDescriptions1.ColumnCount = 2;
      NodeDescriptions1.AutoSize = false;
      NodeDescriptions1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
      NodeDescriptions1.TabIndex = 0;

      // Configure Colums
      NodeDescriptions1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
      NodeDescriptions1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 150));

      // The first table shows entries 0 to 17 and the second below shows entries 18 to 35, so
      // NodeDescriptionArray needs at least 2 × rows rows.
      for (int i = 0; i < rows; i++)
      {
        NodeDescriptionArray[i, 1].TextAlign = HorizontalAlignment.Center;
        NodeDescriptionArray[i, 1].Dock = DockStyle.Fill;
        NodeDescriptionArray[i, 1].Font = new Font("Arial", 9, FontStyle.Bold);
        // GUIDs are read-only here. A right click opens deleteNodeContextMenu, whose handler reads
        // the GUID from the box that was clicked.
        NodeDescriptionArray[i, 1].ReadOnly = true;
        NodeDescriptionArray[i, 1].ContextMenu = null; // Mono's own text box menu would hide the strip
        NodeDescriptionArray[i, 1].ContextMenuStrip = deleteNodeContextMenu;

        NodeDescriptionArray[i, 2].TextAlign = HorizontalAlignment.Center;
        NodeDescriptionArray[i, 2].Dock = DockStyle.Fill;
        NodeDescriptionArray[i, 2].Font = new Font("Arial", 9, FontStyle.Bold);
        // Description boxes get the Return-key handlers, which save the grid and move focus.
        NodeDescriptionArray[i, 2].PreviewKeyDown += new PreviewKeyDownEventHandler(NodeDescription_PreviewKeyDown);
        NodeDescriptionArray[i, 2].KeyDown += new KeyEventHandler(NodeDescription_KeyDown);

        NodeDescriptions1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        NodeDescriptions1.Controls.Add(NodeDescriptionArray[i, 1], 0, i);
        NodeDescriptions1.Controls.Add(NodeDescriptionArray[i, 2], 1, i);
      }

      groupBox7.Controls.Add(NodeDescriptions1);

      //Fill in the second table
      NodeDescriptions2.Location = new Point(370, 70);
      NodeDescriptions2.Size = new Size(350, 475);
      NodeDescriptions2.ColumnCount = 2;
      NodeDescriptions2.AutoSize = false;
      NodeDescriptions2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
      NodeDescriptions2.TabIndex = 0;

      // Configure Colums
      NodeDescriptions2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
      NodeDescriptions2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 150));

      for (int i = 0; i < rows; i++)
      {
        NodeDescriptionArray[i + rows, 1].TextAlign = HorizontalAlignment.Center;
        NodeDescriptionArray[i + rows, 1].Dock = DockStyle.Fill;
        NodeDescriptionArray[i + rows, 1].Font = new Font("Arial", 9, FontStyle.Bold);
        NodeDescriptionArray[i + rows, 1].ReadOnly = true;
        NodeDescriptionArray[i + rows, 1].ContextMenu = null; // Mono's own text box menu would hide the strip
        NodeDescriptionArray[i + rows, 1].ContextMenuStrip = deleteNodeContextMenu;

        NodeDescriptionArray[i + rows, 2].TextAlign = HorizontalAlignment.Center;
        NodeDescriptionArray[i + rows, 2].Dock = DockStyle.Fill;
        NodeDescriptionArray[i + rows, 2].Font = new Font("Arial", 9, FontStyle.Bold);
        NodeDescriptionArray[i + array_rows, 2].PreviewKeyDown += new PreviewKeyDownEventHandler(NodeDescription_PreviewKeyDown);
        NodeDescriptionArray[i + array_rows, 2].KeyDown += new KeyEventHandler(NodeDescription_KeyDown);

        NodeDescriptions2.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        NodeDescriptions2.Controls.Add(NodeDescriptionArray[i + rows, 1], 0, i);
        NodeDescriptions2.Controls.Add(NodeDescriptionArray[i + rows, 2], 1, i);
      }
      groupBox7.Controls.Add(NodeDescriptions2);
    }
    //Update the display
    private void UpdateConfigDisplay()
    {
      // Refreshes every GUID and description box from myNodeConfig; it runs after each change to
      // the config entries.
      for (int i = 0; i < MAX_NETWORK_NODES; i++)
      {
        NodeDescriptions1.TabIndex = i;
        NodeDescriptionArray[i, 1].Text = myNodeConfig[i].GUID;
        NodeDescriptionArray[i,2].Text = myNodeConfig[i].description;
      }
    }
    //Save the display
    private void SaveConfigDisplay()
    {
      // Same copy as SaveNodeDescriptionArray, with no file write.
      for (int i = 0; i < MAX_NETWORK_NODES; i++)
      {
        myNodeConfig[i].GUID = NodeDescriptionArray[i, 1].Text;
        myNodeConfig[i].description = NodeDescriptionArray[i, 2].Text;
      }
    }        
    public  void SetNetworkRegisterNode(string guid, string description)
    {
      // GUIDexists sets NodeConfigArrayPointer to the matching entry, which the update call relies
      // on. An unknown GUID is stored in the first entry whose GUID is empty.
      if (GUIDexists(guid))
      {
        current_description = description; //Change Description
        UpdateCurrentNodeDescription(NodeConfigArrayPointer); //File Update
      }
      else
      {
        current_description = description; //Change Description
        this.current_guid = guid;
        RegisterNewNode(); //File Update
      }
    }
    private void UpdateCurrentNodeDescription(int index)
    {
      // A null description is stored as an empty string; the grid is then refreshed and the config
      // file saved.
      if (current_description == null)
        current_description = "";
      myNodeConfig[index].description = current_description;
      UpdateConfigDisplay();
      ABconfig.SaveConfigFile();
    }
    private int FindFirstEmptyElement()
    {
      int counter = 0;
      // Returns MAX_NETWORK_NODES when every entry has a GUID, and RegisterNewNode then stores
      // nothing.
      while(counter < MAX_NETWORK_NODES && myNodeConfig[counter].GUID != "")
        counter++;
      return counter; 
    }
    private void RegisterNewNode()
    {
      int index = FindFirstEmptyElement();
      if (index < MAX_NETWORK_NODES)
      {
        if (current_description == null)
        {
          current_description = "";
        }
        myNodeConfig[index].description = current_description;
        myNodeConfig[index].GUID = current_guid;
        UpdateConfigDisplay();
        ABconfig.SaveConfigFile();
      }      
    }
    private int FindDescriptionFromGUID(string searchGUID)
    {
      int counter = 0;
      // Besides returning the index, a match sets current_guid and NodeConfigArrayPointer. A null
      // searchGUID ends the loop at index 0 and returns 0 only if entry 0's GUID is also null;
      // otherwise it returns MAX_NETWORK_NODES.
      while ((counter < MAX_NETWORK_NODES) && (searchGUID != myNodeConfig[counter].GUID) && (searchGUID != null))
        counter++;
      if (counter == MAX_NETWORK_NODES)
        return counter;
      else if (searchGUID == myNodeConfig[counter].GUID)
      {
        current_guid = myNodeConfig[counter].GUID;
        NodeConfigArrayPointer = counter;
        return counter;
      }
      else
        return MAX_NETWORK_NODES;
    }
       private bool GUIDexists(string searchGUID) //Checks if a GUID exists inside the file of Node_Descriptions
    {
      // On a match this loads current_guid, current_description (null becomes empty) and
      // NodeConfigArrayPointer. The delete handler, SetNetworkRegisterNode and the relay window
      // read these right after the call.
      int counter = 0;
      while ((counter < MAX_NETWORK_NODES) && (myNodeConfig[counter] != null) && (searchGUID != myNodeConfig[counter].GUID))
        counter++;
      if (counter == MAX_NETWORK_NODES)
      {
        return false;
      }
      else if (searchGUID == myNodeConfig[counter].GUID)
      {
        current_guid = myNodeConfig[counter].GUID;
        current_description = myNodeConfig[counter].description;
        if (current_description == null)
        {
          current_description = "";
        }
        NodeConfigArrayPointer = counter;
        return true;
      }
      else
        return false;
    }
    #endregion
    #region CONTROL EVENT HANDLERS
    private void NodeDescription_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Marking Return as an input key lets it reach the KeyDown handler below.
      if (e.KeyData == Keys.Return)
      {
        e.IsInputKey = (true);
      }
    }
    private void NodeDescription_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Saves every row, not only the edited one, then writes the config file and moves focus to
        // the next control.
        SaveNodeDescriptionArray(); //Automatic Save
        ABconfig.SaveConfigFile(); //Automatic Write to Config
        NodeDescriptionChanged = true; //For later use
        this.SelectNextControl(this.ActiveControl, true, true, true, true); //Next control         
      }
    }
    #endregion
    
    #region Delete Node
    private void DeleteNode(int node)
    {
      // Entry i+1 moves into i for every i from node up to the second-to-last index, so deleting
      // index 1 moves entry 2 to index 1 and entry 3 to index 2. The grid and file are updated
      // afterward.
      for (int i = node; i < MAX_NETWORK_NODES - 1; i++)
      {
        myNodeConfig[i].description = myNodeConfig[i + 1].description;
        if (myNodeConfig[i].description == null)
          myNodeConfig[i].description = "";            
        myNodeConfig[i].GUID = myNodeConfig[i + 1].GUID;
      }
      UpdateConfigDisplay(); //Update Visuals
      ABconfig.SaveConfigFile(); //Update Config File
    }
    
    private void deleteNodeMenuItem_Click(object sender, EventArgs e) //Delete Node
    {
      // SourceControl is the GUID box the menu was opened on. GUIDexists points
      // NodeConfigArrayPointer at its entry, which DeleteNode then removes; an unknown GUID
      // deletes nothing.
      string tempguid = deleteNodeContextMenu.SourceControl.Text;

      if (GUIDexists(tempguid))
      {
        DeleteNode(NodeConfigArrayPointer);

      }
    }


    #endregion

    #endregion

    #region RELAY MONITOR WINDOW METHODS
    //Creates a relay monitor window
    public void CreateRelayMonitorWindow(int node)
    {
      string guid;
      bool window_exists = false;

      // The master gets no monitor window.
      if (node != MASTER_NODE_NUMBER)
      {
        //Goes through the list of open windows see if that window already exists
        foreach (RelayMonitorForm Window in window_list)
        {
          //Determines if that window exists
          if (Window.window_number == node)
          {
            window_exists = true;
            Window.Focus();
            break;
          }
        }
        // A node gets at most one window: an existing one is focused instead, and every new window
        // is added to window_list for this check.
        if (window_exists == false)
        {
          //Make a new window and add it to the list.
          RelayMonitorForm new_window = new RelayMonitorForm(this);
          new_window.window_number = node;
          new_window.NodeID = node;
          new_window.NodeNumber = node;
          // Same four-group hex form as in ProcessConnectionRequest, shown in the window.
          guid = net_db[node].guid_byte0.ToString("X2")
            + net_db[node].guid_byte1.ToString("X2")
            + "-" + net_db[node].guid_byte2.ToString("X2")
            + net_db[node].guid_byte3.ToString("X2")
            + "-" + net_db[node].guid_byte4.ToString("X2")
            + net_db[node].guid_byte5.ToString("X2")
            + "-" + net_db[node].guid_byte6.ToString("X2")
            + net_db[node].guid_byte7.ToString("X2");
          new_window.NodeGUID = guid;
          // The description lookup uses the node's stored GUIDstring and, on a match, the
          // current_description that GUIDexists has just loaded. Otherwise the window labels the
          // node as unregistered by its net id.
          if (GUIDexists(net_db[node].GUIDstring))
          {
            new_window.NodeDescription = current_description;
          }
          else
          {
            new_window.NodeDescription = "Unregistered Node " + net_db[node].net_id.ToString();
          }
          // The gain is cast to a signed byte, so stored values above 127 reach the window as
          // negatives, with 250 arriving as -6. The delay is passed doubled, so 10 arrives as 20.
          new_window.SetAudioVolume((sbyte)net_db[node].audio_output_gain);
          new_window.SetAudioDelay(net_db[node].audio_delay * 2);
          new_window.Temperature = net_db[node].Temperature;
          window_list.Add(new_window);
          new_window.StartPosition = FormStartPosition.CenterScreen;
          new_window.Show();
        }
      }
    }

    #endregion
  }
}
