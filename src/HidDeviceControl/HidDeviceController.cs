/*
 * Sends HID reports to a HidSharp device and decodes fields from the replies. Execute and
 * SendMapped both work from the transfer settings held in the shared fields. Each compares the
 * mode with two string-table entries and takes one of two paths: plain writes through
 * WriteReports, or feature-report exchanges through SendFeatureReports. SendMapped builds its
 * report from the map given to Configure, so Configure must run before it. ReadField turns bytes
 * of a returned report into text for a named field.
 */
using System;
using System.Text;
using System.Threading;
using HidSharp;

namespace HidDeviceControl
{
	internal class HidDeviceController
	{
		public delegate void LogCallback(byte[] buffer, string log);

		/// <summary>
		/// Allocated by Configure at the configured length. SendMapped clears and refills it on
		/// every call.
		/// </summary>
		public byte[] reportBuffer;

		public int reportLength;

		public bool useChecksum;

		public int repeatCount;

		public int delayMs;

		private string transferMode;

		private string fieldMap;

		public LogCallback logCallback;

		private int createdTick;

		public void RaiseLog(byte[] buffer, string log)
		{
			this.logCallback?.Invoke(buffer, log);
		}

		public HidDeviceController()
		{
			createdTick = Environment.TickCount;
		}

		public void Configure(int length, bool checksum, string mode, string map, int repeat, int delay)
		{
			reportLength = length;
			useChecksum = checksum;
			transferMode = mode;
			repeatCount = repeat;
			reportBuffer = new byte[reportLength];
			delayMs = delay;
			fieldMap = map.Trim();
		}

		/// <summary>
		/// Overwrites the shared settings with its arguments, so later SendMapped calls use this
		/// mode, repeat count and delay. reportLength changes here, but reportBuffer keeps its
		/// size. A mode that matches neither table string returns false without touching the
		/// device.
		/// </summary>
		public bool Execute(HidDevice device, byte[] request, byte[] response, string mode, int repeat, int delay, int operation = 3, bool checksum = false)
		{
			reportLength = request.Length;
			useChecksum = checksum;
			transferMode = mode;
			repeatCount = repeat;
			delayMs = delay;
			bool result = false;
			if (transferMode != StringPool.StringTable.Get(1194))
			{
				if (transferMode != StringPool.StringTable.Get(7834))
				{
					return result;
				}
				result = WriteReports(device, request, response);
			}
			else
			{
				result = SendFeatureReports(device, request, response, operation);
			}

			return result;
		}

		public bool SendMapped(HidDevice device, byte[] response, int operation)
		{
			bool result = false;
			if (device == null)
			{
				return false;
			}

			// The map holds decimal offsets before the semicolon and hex values after it, paired
			// by position. For example, "0,3;1F,A0" sets byte 0 to 0x1F and byte 3 to 0xA0, and
			// every other byte stays zero. Offsets must lie inside reportBuffer, and the values
			// list needs at least as many entries as the offsets list.
			string[] parts = fieldMap.Split(';');
			string[] offsets = parts[0].Split(',');
			string[] values = parts[1].Split(',');
			int offset = 0;
			int value = 0;
			Array.Clear(reportBuffer, 0, reportBuffer.Length);
			int i = 0;
			while (i < offsets.Length)
			{
				offset = Convert.ToInt32(offsets[i].Trim(), 10);
				value = Convert.ToInt32(values[i].Trim(), 16);
				reportBuffer[offset] = (byte)value;
				i++;
			}

			if (transferMode != StringPool.StringTable.Get(1194))
			{
				if (transferMode != StringPool.StringTable.Get(7834))
				{
					return result;
				}
				result = WriteReports(device, reportBuffer, response);
			}
			else
			{
				result = SendFeatureReports(device, reportBuffer, response, operation);
			}

			return result;
		}

		public bool WriteReports(HidDevice device, byte[] request, byte[] response)
		{
			HidStream stream = null;
			try
			{
				if (device.TryOpen(out stream))
				{
					for (int i = 0; i < repeatCount; i++)
					{
						stream.Write(request);
					}

					// After writing, the request is copied into response, so response must be at
					// least as long as request.
					for (int j = 0; j < request.Length; j++)
					{
						response[j] = request[j];
					}
				}

				// If the open fails, the stream stays null, so this call throws and the catch
				// returns false.
				stream.Flush();
				stream.Close();
			}
			catch (Exception)
			{
				stream?.Close();
				return false;
			}

			return true;
		}

		public bool SendFeatureReports(HidDevice device, byte[] request, byte[] response, int operation)
		{
			bool result = false;
			HidStream stream = null;
			try
			{
				if (device.TryOpen(out stream))
				{
					// The checksum is the XOR of bytes 0 to 88, stored in byte 89, so the request
					// needs at least 90 bytes.
					if (useChecksum)
					{
						request[89] = 0;
						for (int i = 0; i < 89; i++)
						{
							request[89] ^= request[i];
						}
					}

					// Every path through the body breaks, so at most one pass runs, and a
					// repeatCount of zero sends nothing and returns false. Operations 1 and 2 only
					// set or only get, and both return false. Operation 3 sets the report, waits
					// delayMs, then reads the reply back.
					for (int j = 0; j < repeatCount; j++)
					{
						if (operation == 1)
						{
							RaiseLog(request, StringPool.StringTable.Get(7856));
							stream.SetFeature(request);
						}

						if (operation == 2)
						{
							stream.GetFeature(response);
							RaiseLog(response, StringPool.StringTable.Get(7864));
						}

						if (operation != 3)
						{
							break;
						}

						stream.SetFeature(request);
						Thread.Sleep(delayMs);
						stream.GetFeature(response);
						// A 91-byte reply with byte 1 equal to 2 counts as success, and so does
						// any reply whose byte 1 is 0xA1. Any other reply returns false.
						if (response.Length == 91 && response[1] == 2)
						{
							result = true;
							break;
						}

						if (response[1] != 0xA1)
						{
							break;
						}

						result = true;
						break;
					}
				}

				if (stream != null)
				{
					stream.Flush();
					stream.Close();
				}
			}
			catch (Exception)
			{
				stream?.Close();
				return false;
			}

			return result;
		}

		/// <summary>
		/// Returns an empty string for an unknown field. Each field reads fixed offsets, so the
		/// report must be long enough; for example, the ASCII text at offset 9 needs 24 bytes.
		/// </summary>
		public string ReadField(byte[] report, string field)
		{
			string result = string.Empty;
			byte[] asciiBytes = new byte[15];
			int value = 0;
			Array.Clear(asciiBytes, 0, asciiBytes.Length);
			if (field == StringPool.StringTable.Get(7872))
			{
				result = string.Format(StringPool.StringTable.Get(8116), report[7], report[8], report[9], report[10]);
			}
			else if (field == StringPool.StringTable.Get(7880))
			{
				result = string.Format(StringPool.StringTable.Get(8116), report[9], report[10], report[11], report[12]);
			}
			else if (field == StringPool.StringTable.Get(7892))
			{
				result = string.Format(StringPool.StringTable.Get(8174), report[0], report[1], report[2], report[3]);
			}
			else if (field == StringPool.StringTable.Get(7910))
			{
				result = string.Format(StringPool.StringTable.Get(8174), report[1], report[2], report[3], report[4]);
			}
			else if (field == StringPool.StringTable.Get(7926) || field == StringPool.StringTable.Get(7942))
			{
				// Copies 15 bytes starting at offset 9. ASCII decoding keeps any zero bytes as
				// characters in the result.
				for (int i = 0; i < asciiBytes.Length; i++)
				{
					asciiBytes[i] = report[i + 9];
				}

				result = Encoding.ASCII.GetString(asciiBytes);
			}
			else if (field == StringPool.StringTable.Get(7960) || field == StringPool.StringTable.Get(7988))
			{
				result = string.Format(StringPool.StringTable.Get(8232), report[10]);
			}
			else if (field == StringPool.StringTable.Get(8016) || field == StringPool.StringTable.Get(8038))
			{
				result = string.Format(StringPool.StringTable.Get(8232), report[9]);
			}
			else if (field == StringPool.StringTable.Get(8060) || field == StringPool.StringTable.Get(8076))
			{
				// Bytes 10 and 11 form a big-endian value: 0x01 and 0x2C give 300.
				value = (report[10] << 8) + report[11];
				result = value.ToString();
			}
			else if (field == StringPool.StringTable.Get(8092))
			{
				for (int j = 0; j < asciiBytes.Length; j++)
				{
					asciiBytes[j] = report[j + 1];
				}

				result = Encoding.ASCII.GetString(asciiBytes);
			}

			return result;
		}
	}
}
