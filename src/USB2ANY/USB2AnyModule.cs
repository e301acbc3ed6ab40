/*
 * Wraps the native USB2ANY.DLL entry points in one instance class that owns a single controller
 * handle and turns native status codes into bool results plus LastError text. Open scans
 * controller indices, opens the first one whose serial number can be read, and reads its firmware
 * version, so Open must succeed before the I2C, LED, ADC, GPIO and interrupt methods reach the
 * native side. Most public methods seed a local status with _handle, call the DLL only when the
 * handle is positive, and end in CheckForError, which treats negative codes as failures. Close
 * releases the handle and resets it to 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace USB2ANY
{
	/// <summary>
	/// Passed unchanged to u2aLED_WriteControl; LedControl uses the first two values and Toogle
	/// uses LED_TOGGLE.
	/// </summary>
	public enum LED
	{
		LED_OFF = 0,
		LED_ON = 1,
		LED_TOGGLE = 2
	};

	/// <summary>
	/// The numeric values go straight to u2aI2C_Control, so the code defines the speed, not the
	/// declaration order: 10 kHz is code 2, after 400 kHz.
	/// </summary>
	public enum I2C_Speed
	{
		_100kHz = 0,
		_400kHz = 1,
		_10kHz = 2
	};

	public enum I2C_AddressLength
	{
		_7Bits = 0,
		_10Bits = 1
	};

	public enum I2C_PullUps
	{
		OFF = 0,
		ON = 1
	};

	/// <summary>
	/// Set8bitI2CParam always sends Power_3V3_ON together with Power_5V0_OFF.
	/// </summary>
	public enum Power_3V3
	{
		Power_3V3_OFF = 0,
		Power_3V3_ON = 1
	};

	public enum Power_5V0
	{
		Power_5V0_OFF = 0,
		Power_5V0_ON = 1
	};

	/// <summary>
	/// Each ADC pin gets one of these values in ADCSetControl, which hands them to u2aADC_Control
	/// as they are.
	/// </summary>
	public enum ADC_PinFunction
	{
		ADC_No_Change = 0,
		ADC_Analog_In = 1
	};

	/// <summary>
	/// GetADCFloat also casts the reference byte from an ADC response to this enum to choose the
	/// full-scale voltage.
	/// </summary>
	public enum ADC_VREF
	{
		ADC_VREF_1V5 = 0,
		ADC_VREF_2V5 = 1,
		ADC_VREF_3V3 = 2,
		ADC_VREF_External = 3
	};

	/// <summary>
	/// SetInterruptChannel casts these to UInt16; a fresh array element is 0, so any pin it does
	/// not set is sent as Intr_No_Change.
	/// </summary>
	public enum Interrupt_PinFunction
	{
		Intr_No_Change = 0,
		Intr_Falling_Edge = 1,
		Intr_Rising_Edge = 2,
		Intr_Disabled = 3
	};

	class USB2AnyModule
	{
		/// <summary>
		/// A delegate marshalled to native code stays callable only while managed code still
		/// references it; SetInterruptChannel hands callBack to the DLL without storing it in this
		/// class.
		/// </summary>
		public delegate void IntCallBackDelegate(int channel, int count);

		/// <summary>
		/// The wrappers below treat a negative return from these entry points as an error code, and
		/// some read calls return the value read when the result is not negative.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aFindControllers();

		/// <summary>
		/// The caller's StringBuilder capacity, 40 in Open, is the buffer the native side writes
		/// the serial number into.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aGetSerialNumber(Int32 index, StringBuilder sSerialNumber);

		/// <summary>
		/// Returns the handle; Open treats only a positive result as an open controller.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aOpen(string SerialNumber);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aClose(Int32 handle);

		////  I2C Functions
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aI2C_Control(Int32 handle,
											I2C_Speed Speed,
											I2C_AddressLength AddressLength,
											I2C_PullUps PullUps);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aLED_WriteControl(Int32 handle, LED _LED);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aPower_WriteControl(Int32 handle,
													Power_3V3 _Power_3V3,
													Power_5V0 _Power_5V0);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aI2C_RegisterWrite(Int32 handle, 
                                                UInt16 I2C_Address, 
                                                Byte RegisterAddress, 
                                                Byte Value);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aI2C_RegisterRead(Int32 handle, 
												UInt16 I2C_Address, 
												Byte RegisterAddress);

		/// <summary>
		/// The wrappers here pass 1 for intAddrSize and take the register address from a single
		/// Byte.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aI2C_InternalWrite(Int32 handle,
														UInt16  I2C_Address,
														UInt16 intAddr,
														Byte intAddrSize,
														UInt16 nBytes,
														Byte* data);
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aI2C_InternalRead(Int32 handle,
														UInt16  I2C_Address,
														UInt16 intAddr,
														Byte intAddrSize,
														UInt16 nBytes,
														Byte* data);

		/// <summary>
		/// Has no intAddrSize parameter, unlike u2aI2C_InternalWrite; WriteNbytes passes the Byte
		/// register address widened to UInt16.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aI2C_MultiRegisterWrite(Int32 handle, 
                                                            UInt16 I2C_Address, 
                                                            UInt16 intAddr,
														    UInt16 nBytes, 
                                                            Byte* data);

        [DllImport("USB2ANY.DLL")]
        unsafe static extern Int32 u2aI2C_MultiRegisterRead(Int32 handle,
                                                            UInt16 I2C_Address,
                                                            UInt16 intAddr,
                                                            UInt16 nBytes,
                                                            Byte* data);

		////  ADC Functions
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aADC_Control(Int32 handle, 
											ADC_PinFunction ADC0, 
											ADC_PinFunction ADC1,
											ADC_PinFunction ADC2, 
											ADC_PinFunction ADC3, 
											ADC_VREF VREF);

		/// <summary>
		/// ADCAcquire requests 12 bytes into a 12-byte pinned buffer.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aADC_ConvertAndRead(Int32 handle, Byte nBytes, Byte* Data);

		////  GetVersion
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aFirmwareVersion_Read(Int32 handle, Byte* Data, Int32 nBytes);

		////  GetErrorText
		[DllImport("USB2ANY.DLL")]
		unsafe static extern IntPtr u2aStatus_GetText(Int32 code, Int32 nBytes, char* buffer);

		/////  ReadData
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aReadResponse(Int32 handle, Byte* data, UInt16 nBytes);

		//////  GPIO Functions
		[DllImport("USB2ANY.DLL")]
		unsafe static extern Int32 u2aGPIO_ReadState(Int32 handle,
                                                    Byte nBytes,
                                                    Byte* data);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aGPIO_SetPort(Int32 handle, Byte port, Byte function);

		/// <summary>
		/// ReadGPIO uses a non-negative result as the port state itself.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aGPIO_ReadPort(Int32 handle, Byte port);

		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aGPIO_WritePort(Int32 handle, Byte port, Byte state);

		/// <summary>
		/// Takes thirteen GPIO bytes, gpio0 to gpio12, after the handle.
		/// </summary>
		[DllImport("USB2ANY.DLL")]
		static extern Int32 u2aGPIO_WriteControl(Int32 handle, 
													Byte gpio0, 
													Byte gpio1, 
													Byte gpio2, 
													Byte gpio3, 
                                                    Byte gpio4, 
													Byte gpio5, 
													Byte gpio6, 
													Byte gpio7, 
													Byte gpio8,
													Byte gpio9, 
													Byte gpio10, 
													Byte gpio11, 
													Byte gpio12);

        ////////  Interrupt Functions
        [DllImport("USB2ANY.DLL")]
        static extern Int32 u2aInterrupt_Control(Int32 handle,
                                                 UInt16 Interrupt_PinFunction0,
                                                 UInt16 Interrupt_PinFunction1,
                                                 UInt16 Interrupt_PinFunction2,
                                                 UInt16 Interrupt_PinFunction3);

        [DllImport("USB2ANY.DLL")]
        static extern Int32 u2aInterrupt_CheckReceived(Int32 handle, Int32 Channel, bool Reset);

        /// <summary>
        /// SetInterruptChannel passes 0 for both Hwnd and MsgNum.
        /// </summary>
        [DllImport("USB2ANY.DLL")]
        static extern Int32 u2aInterrupt_SetHandler(Int32 handle, 
                                                    Int32 Channel,
                                                    IntCallBackDelegate Callback,
                                                    Int32  Hwnd,
                                                    Int32 MsgNum);


		/// <summary>
		/// Opens nothing; Handle stays 0 until Open succeeds.
		/// </summary>
		public USB2AnyModule() { }

		/// <summary>
		/// Positive after a successful Open and 0 after Close; if the last u2aOpen returned a
		/// negative status, that value stays here.
		/// </summary>
		public Int32 Handle { get { return _handle; } }
		/// <summary>
		/// Holds the last serial number read during Open, even one whose u2aOpen call then failed.
		/// </summary>
		public string SerialNumber { get { return _serialNumber; } }
		public string Version { get { return _version; } }

        /// <summary>
        /// Set by CheckForError, InvalidHandle and Open; CheckForError empties it after a
        /// non-negative status.
        /// </summary>
        public string LastError { get { return _error; } }

        /// <summary>
        /// Read only by ReadnBytes: true selects u2aI2C_InternalRead and false selects
        /// u2aI2C_MultiRegisterRead.
        /// </summary>
        public bool UseRepeatStart { set { _repeatStart = value; } }
        /// <summary>
        /// Tries indices 0 to maxDevice-1 in order and stops at the first that yields a serial
        /// number and a positive handle; a count of zero or less skips the loop and returns false
        /// with the message set below.
        /// </summary>
        public unsafe bool Open()
        {
            Int32 maxDevice = u2aFindControllers();
            Int32 x = 0;
            while (x < maxDevice)
            {
                // A fresh buffer for each index keeps a shorter serial from mixing with a longer
                // earlier one.
                StringBuilder buf = new StringBuilder(40);
                Int32 ret = u2aGetSerialNumber(x, buf);
                // An index whose serial number cannot be read is skipped.
                if (ret >= 0)
                {
                    _serialNumber = buf.ToString();
                    _handle = u2aOpen(_serialNumber);
                    // A handle of zero or less moves on to the next index.
                    if (_handle > 0)
                    {
                        // Five bytes are read, but only the first four appear in Version. For
                        // example, 2,7,0,1 gives "2.7.0.1".
                        Byte[] ver = new byte[5];
                        // Pins the array so the native call can write through the pointer without
                        // the garbage collector moving it.
                        fixed (Byte* data_arr = ver)
                        {
                            ret = u2aFirmwareVersion_Read(_handle, data_arr, 5);
                            if (ret >= 0)
                                _version = string.Format("{0}.{1}.{2}.{3}",
                                                        ver[0], ver[1], ver[2], ver[3]);
                            else
                            {
                                // Closes the just-opened handle before reporting, so a failed
                                // version read leaves Handle at 0 and returns false with the
                                // status text.
                                Close();
                                return CheckForError(ret);
                            }
                        }
                        return true;
                    }
                }
                x = x + 1;
            }
            // Reached only when no index gave both a readable serial number and a positive handle.
            _error = "No vailable module";
            return false;
        }

		/// <summary>
		/// A negative Handle is reset to 0 without calling u2aClose, and a second call only sets 0
		/// again.
		/// </summary>
		public void Close()	
		{
			if(_handle > 0) 
			    u2aClose(_handle);
			_handle = 0;
		}

        /// <summary>
        /// Used by SetInterruptChannel to fail early with a fixed message.
        /// </summary>
        private bool InvalidHandle()
        {
            _error = "Invalid Handle";
            return false;
        }
     
        /// <summary>
        /// For a negative status it asks the DLL for the matching text, which comes back as a
        /// pointer to an ANSI string rather than through a buffer, stores and prints it, then
        /// returns false; any other status clears LastError and returns true.
        /// </summary>
        private unsafe bool CheckForError(Int32 retStatus)
        {
            if (retStatus < 0)
            {   
                _error = Marshal.PtrToStringAnsi(u2aStatus_GetText(retStatus, 0, null));
                Console.WriteLine(_error);
             
                return false;
            }
            _error = "";
            return true;
        }

        /// <summary>
        /// The I2C setup runs only after the power call returns exactly 0, and it always uses 7-bit
        /// addressing.
        /// </summary>
        public bool Set8bitI2CParam(I2C_Speed speed, I2C_PullUps pullup)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aPower_WriteControl(_handle,
                                            USB2ANY.Power_3V3.Power_3V3_ON,
                                            USB2ANY.Power_5V0.Power_5V0_OFF);
                if (ret == 0)
                {
                    ret = u2aI2C_Control(_handle, speed, I2C_AddressLength._7Bits, pullup);
                    if (ret == 0)
                        return true;
                }
            }
            return CheckForError(ret);
        }

      
        /// <summary>
        /// Writes data to register regAddr with a one-byte register address and a one-byte payload.
        /// </summary>
        public unsafe bool WriteOneByte(UInt16 i2cAddr, Byte regAddr, Byte data)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {

                // Only the first element is sent, since nBytes is 1.
                Byte[] arr_data = new Byte[2];
                arr_data[0] = data;

                fixed (Byte* data_arr = arr_data)
                {
                    ret = u2aI2C_InternalWrite(_handle,
                                               i2cAddr,
                                               regAddr,
                                               1,
                                               1,
                                               data_arr);
                }
                if (ret >= 0)
                    return true;
                Console.WriteLine("Fail u2aI2C_InternalWrite, error code = " + ret);
            }
            return CheckForError(ret);
        }

	

        /// <summary>
        /// data is assigned only when the read succeeds; on failure the caller's value is left as
        /// it was.
        /// </summary>
        public unsafe bool ReadOneByte(UInt16 i2cAddr, Byte regAddr, ref Byte data)
		{
            Int32 ret = _handle;
            if (_handle > 0)
            {
                
                Byte[] ret_arr_data = new Byte[2];
                
                fixed (Byte* data_arr = ret_arr_data)
                {  
                    ret = u2aI2C_InternalRead(_handle,
                                            i2cAddr,
                                             regAddr,
                                             1,
                                             1,
                                             data_arr);
                }
                if (ret >= 0)
                {
                    data = ret_arr_data[0];
                    return true;  
                }    
                Console.WriteLine("Fail u2aI2C_InternalRead, error code = " + ret); 
            }
            return CheckForError(ret);
		}

        /// <summary>
        /// data must hold at least numBytes bytes, because the native call receives only the pinned
        /// pointer and numBytes.
        /// </summary>
        public unsafe bool ReadnBytes(UInt16 i2cAddr, Byte regAddr, Byte numBytes, ref Byte[] data)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                fixed (Byte* data_arr = data)
                {
                    if (_repeatStart)
                        ret = u2aI2C_InternalRead(_handle,
                                                i2cAddr,
                                                 regAddr,
                                                 1,
                                                 numBytes,
                                                 data_arr);
                    else
                        ret = u2aI2C_MultiRegisterRead(_handle,
                                                    i2cAddr,
                                                     regAddr,
                                                     numBytes,
                                                     data_arr);
                }
                if (ret >= 0)
                {
                    return true; 
                }     
                Console.WriteLine("Fail u2aI2C_MultiRegisterRead, error code = " + ret);
            }
          return CheckForError(ret);
        }

        /// <summary>
        /// Always uses u2aI2C_MultiRegisterWrite, whatever UseRepeatStart is set to; data must hold
        /// at least numBytes bytes.
        /// </summary>
        public unsafe bool WriteNbytes(UInt16 i2cAddr, Byte regAddr, Byte numBytes, Byte[] data)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                fixed (Byte* data_arr = data)
                {
                  
                        ret = u2aI2C_MultiRegisterWrite(_handle,
                                                    i2cAddr,
                                                     regAddr,
                                                     numBytes,
                                                     data_arr);
                }
                if (ret >= 0)
                {
                    return true; 
                }     
                Console.WriteLine("Fail u2aI2C_MultiRegisterWrite, error code = " + ret);
            }
            return CheckForError(ret);
        }

        public bool LedControl(bool on)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                // A value of true sends LED_ON and false sends LED_OFF.
                ret = u2aLED_WriteControl(_handle, on ? LED.LED_ON : LED.LED_OFF);
                if (ret == 0)
                    return true;
            }
            return CheckForError(ret);
        }

        public bool Toogle()
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aLED_WriteControl(_handle, LED.LED_TOGGLE);
                if (ret == 0)
                    return true;
            }
            return CheckForError(ret);
        }

        /// <summary>
        /// Sets the function of the four ADC pins and the reference code that later appears in ADC
        /// responses.
        /// </summary>
        public bool ADCSetControl(ADC_PinFunction adc0, 
                            ADC_PinFunction adc1,
                            ADC_PinFunction adc2, 
                            ADC_PinFunction adc3, 
                            ADC_VREF vref)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aADC_Control(_handle, adc0, adc1, adc2, adc3, vref);
                if(ret == 0)
                return true;
            }
            return CheckForError(ret);
        }

        /// <summary>
        /// Combines high as the high byte and low as the low byte, then scales by the reference
        /// chosen by vref. Codes 0, 1 and 2 give 1.5, 2.5 and 3.3 V, and anything else, including
        /// external, is treated as 3.3 V. For example, high=8, low=0, vref=1 gives
        /// 2048 * 2.5 / 4095 ≈ 1.25 V. A raw value of 4095 gives exactly the reference voltage.
        /// </summary>
        private float GetADCFloat(Byte high, Byte low, Byte vref)
        {
            float f = 0;
            switch ((ADC_VREF)vref)
            {
                case ADC_VREF.ADC_VREF_1V5:
                    f = 1.5F;
                    break;
                case ADC_VREF.ADC_VREF_2V5:
                    f = 2.5F;
                    break;
                case ADC_VREF.ADC_VREF_3V3:
                    f = 3.3F;
                    break;
                case ADC_VREF.ADC_VREF_External:
                    f = 3.3F;
                    break;
                default:
                    f = 3.3F;
                    break;
            }

            // The shift and add run on int, so a high byte above 15 gives more than the reference:
            // high=16, low=0 at 3.3 V gives 4096 * 3.3 / 4095, about 3.3008 V.
            return ((((high << 8) + low) * f) / 4095);
        }
        /// <summary>
        /// Reads a 12-byte conversion result, prints it to the console, and copies the first
        /// data.Length bytes into data when the status is 0; data must be no longer than 12 bytes,
        /// or the copy loop indexes past the buffer.
        /// </summary>
        public unsafe bool ADCAcquire(ref Byte[] data)
        {
            Int32 ret = _handle;
            Byte[] ret_arr_data = new Byte[12];
            int x;
            if (_handle > 0)
            {
                fixed (Byte* data_arr = ret_arr_data)
                {
                    ret = u2aADC_ConvertAndRead(_handle, 12, data_arr);
                    for (x = 0; x < 12; x++ )
                        Console.Write(ret_arr_data[x].ToString() + " ");

                    Console.WriteLine();
                    // Values are built from byte pairs 1-2, 3-4, 5-6 and 7-8, with byte 9 as the
                    // reference code, and the first two are halved; for example bytes 1 and 2
                    // equal to 8 and 0 with byte 9 equal to 1 print 2048 * 2.5 / 4095 / 2, about
                    // 0.625.
                    Console.WriteLine(String.Format("{0}  {1}  {2}  {3}",
                                GetADCFloat(ret_arr_data[1], ret_arr_data[2], ret_arr_data[9])/2 ,
                                GetADCFloat(ret_arr_data[3],  ret_arr_data[4], ret_arr_data[9])/2 ,
                                GetADCFloat(ret_arr_data[5],  ret_arr_data[6], ret_arr_data[9]),
                                GetADCFloat(ret_arr_data[7], ret_arr_data[8], ret_arr_data[9])));
                }
                if (ret == 0)
                {
                    for (x = 0; x < data.Length; x++)
                        data[x] = ret_arr_data[x];
                    return true;
                }            
            }
            return CheckForError(ret);
        }

        /// <summary>
        /// Copies nBytes of response data from the DLL into data, which must hold at least nBytes
        /// bytes.
        /// </summary>
        public unsafe bool ResponseRead(Byte nBytes, ref Byte[] data)
		{
			Int32 ret = _handle;
			if(_handle > 0)
			{
				if(ret >= 0)
				{
					fixed(Byte* data_arr = data)
					{
						ret = u2aReadResponse(_handle, data_arr, nBytes);
					}
					if(ret >= 0)
					{
						return true;
					}
				}
			}
			return CheckForError(ret);
		}

        /// <summary>
        /// Passes port and function unchanged to u2aGPIO_SetPort; only a status of exactly 0
        /// returns true directly.
        /// </summary>
        public bool SetGPIO(Byte port, Byte function)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aGPIO_SetPort(_handle, port, function);
                if (ret == 0)
                    return true;
            }
            return CheckForError(ret);
        }

        public bool WriteGPIO(Byte port, Byte state)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aGPIO_WritePort(_handle, port, state);
                if (ret == 0)
                    return true;
            }
            return CheckForError(ret);
        }

        /// <summary>
        /// state is assigned only on success, from the non-negative return value cast to Byte,
        /// which keeps its low eight bits in an unchecked context.
        /// </summary>
        public bool ReadGPIO(Byte port, ref Byte state)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aGPIO_ReadPort(_handle, port);
                if (ret >= 0)
                {
                    state = (Byte)ret;
                    return true;
                }
            }
            return CheckForError(ret);
        }

        /// <summary>
        /// Each of gpio0 to gpio12 goes to the matching argument of u2aGPIO_WriteControl in the
        /// same order.
        /// </summary>
        public bool WriteAllGPIO(Byte port,
                            Byte gpio0, 
					        Byte gpio1, 
					        Byte gpio2, 
					        Byte gpio3, 
                            Byte gpio4, 
					        Byte gpio5, 
					        Byte gpio6, 
					        Byte gpio7,
					        Byte gpio8, 
					        Byte gpio9, 
					        Byte gpio10, 
					        Byte gpio11, 
					        Byte gpio12)
        {
            Int32 ret = _handle;
            if (_handle > 0)
            {
                ret = u2aGPIO_WriteControl(_handle,
                            gpio0, 
					        gpio1, 
					        gpio2, 
					        gpio3, 
                            gpio4, 
					        gpio5, 
					        gpio6, 
					        gpio7,
					        gpio8, 
					        gpio9, 
					        gpio10, 
					        gpio11,
					        gpio12);
                if (ret == 0)
                    return true;
            }
            return CheckForError(ret);
        }

        /// <summary>
        /// Checks the handle before anything else, then configures one of four interrupt channels
        /// and registers callBack for that channel with u2aInterrupt_SetHandler.
        /// </summary>
        public bool SetInterruptChannel(Byte pinNumber, Interrupt_PinFunction intFunc, IntCallBackDelegate callBack)
        {
            if (_handle <= 0)
                return InvalidHandle();

            Interrupt_PinFunction[] intPins = new Interrupt_PinFunction[4];
            // A pinNumber above 3 returns false without changing LastError; a Byte can never be
            // below 0.
            if (pinNumber < 0 || pinNumber > 3)
                return false;
            // The other three entries stay Intr_No_Change, so a call sets one channel and leaves
            // the other three as they were.
            intPins[pinNumber] = intFunc;

            Int32 ret = u2aInterrupt_Control(_handle,
                (UInt16)intPins[0],
                (UInt16)intPins[1],
                (UInt16)intPins[2],
                (UInt16)intPins[3]);

            // The handler is registered only if the control call returned exactly 0; otherwise the
            // control status goes to CheckForError.
            if (ret == 0)
                ret = u2aInterrupt_SetHandler(_handle, pinNumber, callBack, 0, 0);
            return CheckForError(ret);
        }

		/// <summary>
		/// Shared by every method as the open or not-open state; only Open and Close change it.
		/// </summary>
		private Int32 _handle = 0;
		private string _serialNumber = "";
		private string _version = "0.0.0.0";
        /// <summary>
        /// Keeps this text until the first call to CheckForError, InvalidHandle or a failed Open.
        /// </summary>
        private string _error = "No Error";
        private bool _repeatStart = false;
    }
}
