/*
 * Stand-in for USB2ANY.DLL, the native DLL of the USB2ANY adapter, and for the adapter and the
 * I2C keypad-scan board behind it, neither of which can be had off Windows. It exports only the
 * functions that USB2AnyModule calls and keeps their state in memory, one adapter per process.
 *
 * How its wiring differs from a real board:
 * - u2aFindControllers reports one adapter, or the number in USB2ANY_STUB_CONTROLLERS (0: none
 *   plugged in). All handles share the one state below.
 * - The I2C target is powered from the adapter's 3.3 V. Until 3.3 V is on and the bus is set up,
 *   every I2C transfer returns ERR_NACK; from then on every 7-bit address answers, with 256
 *   byte-wide registers (zero at start).
 * - The ADC inputs carry fixed voltages: 0.4 V, 0.8 V, 1.2 V and 1.4 V on channels 0 to 3.
 * - GPIO pins 0-3 are wired to interrupt inputs 0-3: writing a pin so that it makes the edge
 *   configured for its input calls that channel's handler. This is how a key press is made.
 * - u2aClose switches the power off: the target, the bus and every setting start anew.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERR_SERIAL (-1)
#define ERR_NACK (-2)
#define ERR_PARAM (-3)
#define GPIO_PINS 13

typedef void (*IntCallBack)(int32_t channel, int32_t count);

static struct {
    int32_t power_3v3, power_5v0, speed, address_length, pullups, bus_ready, led;
    int32_t adc_pin[4], vref;
    uint8_t gpio_function[GPIO_PINS], gpio_state[GPIO_PINS];
    uint16_t edge[4];
    int32_t interrupts[4];
    IntCallBack handler[4];
    uint8_t regs[128][256];
    uint8_t last_read[65536];
    int32_t last_read_count;
} a;

static const double adc_volts[4] = { 0.4, 0.8, 1.2, 1.4 };

int32_t u2aFindControllers(void)
{
    const char *n = getenv("USB2ANY_STUB_CONTROLLERS");
    return n ? atoi(n) : 1;
}

int32_t u2aGetSerialNumber(int32_t index, char *serial)
{
    sprintf(serial, "U2A-STUB-%02d", index);
    return 0;
}

int32_t u2aOpen(const char *serial)
{
    int index;
    char end;
    if (sscanf(serial, "U2A-STUB-%d%c", &index, &end) != 1 || index < 0 || index >= u2aFindControllers())
        return ERR_SERIAL;
    return index + 1;
}

int32_t u2aClose(int32_t handle)
{
    memset(&a, 0, sizeof a);
    return 0;
}

int32_t u2aFirmwareVersion_Read(int32_t handle, uint8_t *data, int32_t nBytes)
{
    static const uint8_t version[5] = { 2, 7, 0, 1, 0 };
    memcpy(data, version, nBytes < 5 ? nBytes : 5);
    return 0;
}

char *u2aStatus_GetText(int32_t code, int32_t nBytes, char *buffer)
{
    static char text[80];
    if (code == ERR_SERIAL)
        strcpy(text, "No adapter with this serial number");
    else if (code == ERR_NACK)
        strcpy(text, "I2C NACK: the target did not answer");
    else if (code == ERR_PARAM)
        strcpy(text, "Parameter out of range");
    else
        snprintf(text, sizeof text, "Unknown status code %d", code);
    return text; /* the DLL's own buffer: the caller must not free it */
}

int32_t u2aPower_WriteControl(int32_t handle, int32_t power_3v3, int32_t power_5v0)
{
    a.power_3v3 = power_3v3;
    a.power_5v0 = power_5v0;
    return 0;
}

int32_t u2aI2C_Control(int32_t handle, int32_t speed, int32_t address_length, int32_t pullups)
{
    a.speed = speed;
    a.address_length = address_length;
    a.pullups = pullups;
    a.bus_ready = 1;
    return 0;
}

static int32_t transfer(uint16_t address, uint16_t reg, uint16_t nBytes, uint8_t *data, int write)
{
    if (!a.power_3v3 || !a.bus_ready || address > 127)
        return ERR_NACK;
    for (int i = 0; i < nBytes; i++)
        if (write)
            a.regs[address][(reg + i) & 0xFF] = data[i];
        else
            data[i] = a.last_read[i] = a.regs[address][(reg + i) & 0xFF];
    if (!write)
        a.last_read_count = nBytes;
    return nBytes;
}

int32_t u2aI2C_InternalWrite(int32_t handle, uint16_t address, uint16_t reg, uint8_t regSize, uint16_t nBytes, uint8_t *data)
{
    return transfer(address, reg, nBytes, data, 1);
}

int32_t u2aI2C_InternalRead(int32_t handle, uint16_t address, uint16_t reg, uint8_t regSize, uint16_t nBytes, uint8_t *data)
{
    return transfer(address, reg, nBytes, data, 0);
}

int32_t u2aI2C_MultiRegisterWrite(int32_t handle, uint16_t address, uint16_t reg, uint16_t nBytes, uint8_t *data)
{
    return transfer(address, reg, nBytes, data, 1);
}

int32_t u2aI2C_MultiRegisterRead(int32_t handle, uint16_t address, uint16_t reg, uint16_t nBytes, uint8_t *data)
{
    return transfer(address, reg, nBytes, data, 0);
}

int32_t u2aReadResponse(int32_t handle, uint8_t *data, uint16_t nBytes)
{
    int32_t count = nBytes < a.last_read_count ? nBytes : a.last_read_count;
    memcpy(data, a.last_read, count);
    return count;
}

int32_t u2aLED_WriteControl(int32_t handle, int32_t led)
{
    static const char *names[] = { "off", "on" };
    a.led = led == 2 ? !a.led : led;
    fprintf(stderr, "USB2ANY stand-in: LED %s\n", names[a.led]);
    return 0;
}

int32_t u2aADC_Control(int32_t handle, int32_t adc0, int32_t adc1, int32_t adc2, int32_t adc3, int32_t vref)
{
    a.adc_pin[0] = adc0;
    a.adc_pin[1] = adc1;
    a.adc_pin[2] = adc2;
    a.adc_pin[3] = adc3;
    a.vref = vref;
    return 0;
}

int32_t u2aADC_ConvertAndRead(int32_t handle, uint8_t nBytes, uint8_t *data)
{
    /* VREF codes 0, 1 and 2 are 1.5, 2.5 and 3.3 V; an external reference is taken as 3.3 V. */
    static const double refs[4] = { 1.5, 2.5, 3.3, 3.3 };
    uint8_t block[12] = { 0 };
    for (int n = 0; n < 4; n++) {
        int value = a.adc_pin[n] == 1 ? (int)(adc_volts[n] / refs[a.vref & 3] * 4095 + 0.5) : 0;
        block[1 + 2 * n] = value >> 8;
        block[2 + 2 * n] = value & 0xFF;
    }
    block[9] = a.vref;
    memcpy(data, block, nBytes < 12 ? nBytes : 12);
    return 0;
}

int32_t u2aGPIO_SetPort(int32_t handle, uint8_t port, uint8_t function)
{
    if (port >= GPIO_PINS)
        return ERR_PARAM;
    a.gpio_function[port] = function;
    return 0;
}

int32_t u2aGPIO_WritePort(int32_t handle, uint8_t port, uint8_t state)
{
    if (port >= GPIO_PINS)
        return ERR_PARAM;
    int falling = a.gpio_state[port] && !state, rising = !a.gpio_state[port] && state;
    a.gpio_state[port] = state;
    if (port < 4 && ((a.edge[port] == 1 && falling) || (a.edge[port] == 2 && rising))) {
        a.interrupts[port]++;
        if (a.handler[port])
            a.handler[port](port, a.interrupts[port]);
    }
    return 0;
}

int32_t u2aGPIO_ReadPort(int32_t handle, uint8_t port)
{
    return port < GPIO_PINS ? a.gpio_state[port] : ERR_PARAM;
}

int32_t u2aGPIO_WriteControl(int32_t handle, uint8_t g0, uint8_t g1, uint8_t g2, uint8_t g3, uint8_t g4,
                             uint8_t g5, uint8_t g6, uint8_t g7, uint8_t g8, uint8_t g9, uint8_t g10,
                             uint8_t g11, uint8_t g12)
{
    uint8_t functions[GPIO_PINS] = { g0, g1, g2, g3, g4, g5, g6, g7, g8, g9, g10, g11, g12 };
    memcpy(a.gpio_function, functions, GPIO_PINS);
    return 0;
}

int32_t u2aInterrupt_Control(int32_t handle, uint16_t f0, uint16_t f1, uint16_t f2, uint16_t f3)
{
    uint16_t functions[4] = { f0, f1, f2, f3 };
    for (int i = 0; i < 4; i++)
        if (functions[i] != 0)
            a.edge[i] = functions[i];
    return 0;
}

int32_t u2aInterrupt_SetHandler(int32_t handle, int32_t channel, IntCallBack callback, int32_t hwnd, int32_t msg)
{
    if (channel < 0 || channel > 3)
        return ERR_PARAM;
    a.handler[channel] = callback;
    return 0;
}
