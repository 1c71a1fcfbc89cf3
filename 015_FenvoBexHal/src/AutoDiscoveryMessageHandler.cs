/*
 * Parses one binary auto-discovery packet held in _data into a Device. ProcessMessage walks the
 * bytes with a running offset through a two-byte start marker, a version byte, a big-endian header
 * length, a message type byte, an IPv4 address, a big-endian port, a six-byte MAC and a big-endian
 * checksum. Five length-prefixed ASCII strings follow: serial number, firmware, device type, title
 * and streaming type. After verifying the checksum it builds the Device, and any failure surfaces
 * as one exception wrapping the cause. The TCP subclass fills _data from a stream and then reuses
 * this parsing.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Class that can be used to process auto-discovery messages
    /// on the listening ip address.
    /// </summary>
    public class AutoDiscoveryMessageHandler
    {
        #region member variables
        
        /// <summary>
        /// Raw packet bytes, set by the constructor or, in the TCP subclass, filled before the base
        /// parse runs.
        /// </summary>
        protected byte[] _data;
        private uint _version;
        private uint _headerLength;
        private uint _messageType;
        private string _address;
        private uint _port;
        /// <summary>
        /// Filled from bytes 12 to 17 but not placed on the Device.
        /// </summary>
        private byte[] _macAddress = new byte[6];
        private ushort _checksum;
        private string _serialNumber;
        private string _firmware;
        private string _deviceType;
        private string _deviceTitle;
        private string _deviceDefaultStreamingType;
        
        #endregion
		
        /// <summary>
        /// Leaves _data null, so ProcessMessage fails at the start check and that failure is
        /// wrapped like any other parse error.
        /// </summary>
        public AutoDiscoveryMessageHandler()
        {
        }

        public AutoDiscoveryMessageHandler(byte[] data)
        {
            _data = data;
        }

        #region public functionality
        
        public virtual Device ProcessMessage()
        {
            try
            {
                if (!IsValidStartOfMessage(_data))
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid start of message.  Packet Data = {0}", _data));

                // Offset 2 follows the two marker bytes checked above. The fixed fields then sit
                // at: version 2, header length 3-4, type 5, address 6-9, port 10-11, MAC 12-17,
                // checksum 18-19, first string length 20.
                uint position = 2;

                _version = Convert.ToUInt32(_data[position]);
                position = position + 1;

                byte[] headerLengthByteArray = new Byte[2];
                if (position + 2 > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid headerLength.  Packet Data = {0}", _data));

                Array.Copy(_data, position, headerLengthByteArray, 0, 2);
                // Reversing turns the big-endian wire value into the order BitConverter reads on a
                // little-endian host; bytes 0x01 0x2C give 300.
                Array.Reverse(headerLengthByteArray);
                _headerLength = BitConverter.ToUInt16(headerLengthByteArray, 0);
                position = position + 2;

                _messageType = Convert.ToUInt32(_data[position]);
                position = position + 1;

                byte[] addressByteArray = new Byte[4];
                if (position + 4 > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid address.  Packet Data = {0}", _data));
                
                Array.Copy(_data, position, addressByteArray, 0, 4);
                // The address is built as dotted decimal from the four bytes in wire order; for
                // example C0 A8 01 0A gives 192.168.1.10.
                _address = Convert.ToInt32(addressByteArray[0]).ToString() + "."
                    + Convert.ToInt32(addressByteArray[1]).ToString() + "."
                    + Convert.ToInt32(addressByteArray[2]).ToString() + "."
                    + Convert.ToInt32(addressByteArray[3]).ToString();
                position = position + 4;

                byte[] portByteArray = new Byte[2];
                if (position + 2 > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid port.  Packet Data = {0}", _data));

                Array.Copy(_data, position, portByteArray, 0, 2);
                Array.Reverse(portByteArray);
                _port = BitConverter.ToUInt16(portByteArray, 0);
                position = position + 2;

                // Not currently using the mac address.
                if (position + 6 > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid mac address.  Packet Data = {0}", _data));

                Array.Copy(_data, position, _macAddress, 0, 6);
                position = position + 6;

                byte[] checksumByteArray = new Byte[2];
                if (position + 2 > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid checksum.  Packet Data = {0}", _data));

                Array.Copy(_data, position, checksumByteArray, 0, 2);
                Array.Reverse(checksumByteArray);
                _checksum = BitConverter.ToUInt16(checksumByteArray, 0);
                position = position + 2;

                // Each string is one length byte followed by that many ASCII bytes, so a string
                // can be 0 to 255 bytes long; a length of 0 yields an empty string.
                uint nameSize = Convert.ToUInt32(_data[position]);
                byte[] nameByteArray = new Byte[nameSize];
                position = position + 1;
                if (position + nameSize > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid serialNumber.  Packet Data = {0}", _data));

                Array.Copy(_data, position, nameByteArray, 0, nameSize);
                _serialNumber = Encoding.ASCII.GetString(nameByteArray);
                // The offset now points at the next length byte, and the same pattern repeats for
                // firmware, device type, title and streaming type.
                position = position + nameSize;


                nameSize = Convert.ToUInt32(_data[position]);
                byte[] firmwareByteArray = new Byte[nameSize];
                position = position + 1;
                if (position + nameSize > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid firmware.  Packet Data = {0}", _data));

                Array.Copy(_data, position, firmwareByteArray, 0, nameSize);
                _firmware = Encoding.ASCII.GetString(firmwareByteArray);
                position = position + nameSize;

                nameSize = Convert.ToUInt32(_data[position]);
                byte[] deviceTypeByteArray = new Byte[nameSize];
                position = position + 1;
                if (position + nameSize > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid deviceType.  Packet Data = {0}", _data));

                Array.Copy(_data, position, deviceTypeByteArray, 0, nameSize);
                _deviceType = Encoding.ASCII.GetString(deviceTypeByteArray);
                position = position + nameSize;

                nameSize = Convert.ToUInt32(_data[position]);
                byte[] deviceTitleByteArray = new Byte[nameSize];
                position = position + 1;
                if (position + nameSize > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid deviceTitle.  Packet Data = {0}", _data));

                Array.Copy(_data, position, deviceTitleByteArray, 0, nameSize);
                _deviceTitle = Encoding.ASCII.GetString(deviceTitleByteArray);
                position = position + nameSize;

                nameSize = Convert.ToUInt32(_data[position]);
                byte[] streamTypeByteArray = new Byte[nameSize];
                position = position + 1;
                if (position + nameSize > _data.Length)
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid streamType.  Packet Data = {0}", _data));

                Array.Copy(_data, position, streamTypeByteArray, 0, nameSize);
                // The offset is not advanced after the last string, so any bytes past it are not
                // read as fields but still count in the checksum.
                _deviceDefaultStreamingType = Encoding.ASCII.GetString(streamTypeByteArray);


                // Runs only after every field has parsed, so short packets are rejected by the
                // bounds checks first.
                if (!IsValidChecksum(_checksum))
                {
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid checksum.   Packet Data = {0}", _data));
                }


                Device newDevice = new Device();

                newDevice.Address = _address;
                // The device type text must match a DeviceType name, ignoring case; an unknown
                // name makes Enum.Parse throw, and the whole message is rejected.
                newDevice.Type = (DeviceType)Enum.Parse(typeof(DeviceType), _deviceType, true);
                // A device announcing itself as MV7000 is stored as MV7001.
                if (newDevice.Type == DeviceType.MV7000) newDevice.Type = DeviceType.MV7001;
                newDevice.Title = _deviceTitle;
                newDevice.Port = (int)_port;
                newDevice.SerialNumber = _serialNumber;
                // Only the text before the first space is kept, so "2.1.4 beta" becomes "2.1.4".
                newDevice.FirmwareVersion = _firmware.Contains(" ") ? _firmware.Split(' ')[0] : _firmware;

                return newDevice;
            }
            catch (Exception e)
            {
                // Every inner failure is wrapped here, so callers see one outer exception with the
                // specific cause as InnerException.
                throw new Exception(string.Format("Invalid discovery message [{0}]", _data), e);
            }
        }

        /// <summary>
        /// Adds every byte of _data as an unsigned value, skipping bytes 18 and 19 because they
        /// hold the checksum itself, then compares the low 16 bits with the received value.
        /// Trailing zero bytes leave the sum unchanged.
        /// </summary>
        public bool IsValidChecksum(ushort checksum)
        {
            int calcChecksum = 0;

            // prior checksum
            for (int position = 0; position < 18; position++)
            {
                calcChecksum += _data[position];
            }

            // just add any checksum bytes to it
            for (int position = 20; position < _data.Length; position++)
            {
                calcChecksum += _data[position];
            }

            // Masking keeps only the low 16 bits so the int sum can be compared with the ushort
            // field; a sum of 0x12345 becomes 0x2345.
            int lowOrderTwoBytes = calcChecksum & 0x0000FFFF;

            return (checksum == lowOrderTwoBytes);
        }

        #endregion

        #region private functionality

        /// <summary>
        /// Checks only the first two bytes against the fixed marker; a packet shorter than two
        /// bytes throws IndexOutOfRangeException instead of returning false.
        /// </summary>
        protected bool IsValidStartOfMessage(byte[] data)
        {
            if (data[0] != 0x53 || data[1] != 0x4D) 
                return false;

            return true;
        }	


        #endregion
    }
}
