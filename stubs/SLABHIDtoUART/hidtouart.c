/*
 * Stand-in for SLABHIDtoUART.dll, the HID-to-UART bridge of the answer-card receiver (a device
 * this machine lacks), with the five functions WanwAPI calls. The receiver is present while
 * its frames file exists: the file named by HIDUART_FRAMES, else hiduart.frames in the working
 * folder. What is written to that file after the receiver is opened is what HidUart_Read
 * returns, each byte once; a file rewritten shorter is read again from its start.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define HID_UART_SUCCESS 0x00
#define HID_UART_DEVICE_NOT_FOUND 0x01
#define HID_UART_READ_TIMED_OUT 0x12

static long consumed;

static const char *frames_path(void)
{
    const char *path = getenv("HIDUART_FRAMES");
    return path != NULL && path[0] != '\0' ? path : "hiduart.frames";
}

static long frames_size(void)
{
    long size = -1;
    FILE *file = fopen(frames_path(), "rb");
    if (file == NULL)
        return -1;
    if (fseek(file, 0, SEEK_END) == 0)
        size = ftell(file);
    fclose(file);
    return size;
}

static int present(void)
{
    FILE *file = fopen(frames_path(), "rb");
    if (file == NULL)
        return 0;
    fclose(file);
    return 1;
}

int HidUart_GetNumDevices(unsigned int *numDevices, unsigned short vid, unsigned short pid)
{
    *numDevices = present() ? 1 : 0;
    return HID_UART_SUCCESS;
}

int HidUart_GetString(unsigned int deviceNum, unsigned short vid, unsigned short pid, char *deviceString, unsigned int options)
{
    if (deviceNum != 0 || !present())
        return HID_UART_DEVICE_NOT_FOUND;
    strcpy(deviceString, "CARD-RECEIVER-0");
    return HID_UART_SUCCESS;
}

int HidUart_Open(void **device, unsigned int deviceNum, unsigned short vid, unsigned short pid)
{
    if (deviceNum != 0 || !present())
        return HID_UART_DEVICE_NOT_FOUND;
    *device = (void *)1;
    consumed = frames_size();
    return HID_UART_SUCCESS;
}

int HidUart_GetOpenedString(void *device, char *deviceString, unsigned int options)
{
    if (device == NULL || !present())
        return HID_UART_DEVICE_NOT_FOUND;
    strcpy(deviceString, "CARD-RECEIVER-0");
    return HID_UART_SUCCESS;
}

int HidUart_Read(void *device, unsigned char *buffer, unsigned int numBytesToRead, unsigned int *numBytesRead)
{
    FILE *file;
    *numBytesRead = 0;
    if (device == NULL || (file = fopen(frames_path(), "rb")) == NULL)
        return HID_UART_DEVICE_NOT_FOUND;
    if (frames_size() < consumed)
        consumed = 0;
    if (fseek(file, consumed, SEEK_SET) == 0)
        *numBytesRead = (unsigned int)fread(buffer, 1, numBytesToRead, file);
    fclose(file);
    consumed += *numBytesRead;
    return *numBytesRead < numBytesToRead ? HID_UART_READ_TIMED_OUT : HID_UART_SUCCESS;
}
