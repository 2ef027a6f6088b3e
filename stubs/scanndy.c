/*
 * Stand-in for the maker's scanndy.dll and the Scanndy scanner on the COM port.
 * Built with gcc into libscanndy.so, which Mono loads for DllImport("scanndy.dll").
 * The scanner's memory is the folder named by the environment variable SCANNDY_DEVICE:
 * a scanner answers only while that folder exists. Memory bank N is the text file
 * bankN.txt in it, one dataset a line; a dataset's number is its line number.
 * Configuration and firmware files the scanner takes are kept as the files config and firmware.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define ERR_NO_SCANNER 1
#define ERR_PARAMETER 2
#define ERR_FILE 3

static int running;
static int debug;

/* the scanner's folder, or NULL where none exists */
static const char *device(void)
{
    const char *dir = getenv("SCANNDY_DEVICE");
    struct stat st;
    if (dir == NULL || stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))
        return NULL;
    return dir;
}

/* path of a file in the scanner's folder; NULL while no scanner answers */
static const char *device_file(char *path, const char *name)
{
    const char *dir = device();
    if (!running || dir == NULL)
        return NULL;
    snprintf(path, FILENAME_MAX, "%s/%s", dir, name);
    return path;
}

/* path of a memory bank's file; NULL while no scanner answers */
static const char *bank_file(char *path, int bank)
{
    char name[32];
    snprintf(name, sizeof name, "bank%d.txt", bank);
    return device_file(path, name);
}

/* appends a call to scanndy.log in the scanner's folder while the debug log is on */
static void trace(const char *format, ...)
{
    char path[FILENAME_MAX];
    FILE *log;
    va_list args;
    const char *dir = device();
    if (!debug || dir == NULL)
        return;
    snprintf(path, sizeof path, "%s/scanndy.log", dir);
    log = fopen(path, "a");
    if (log == NULL)
        return;
    va_start(args, format);
    vfprintf(log, format, args);
    va_end(args);
    fputc('\n', log);
    fclose(log);
}

int initSCANNDYDll(int port, int bps)
{
    trace("initSCANNDYDll(%d, %d)", port, bps);
    if (port < 0 || bps <= 0)
        return ERR_PARAMETER;
    running = 1;
    return 0;
}

void exitSCANNDYDll(void)
{
    trace("exitSCANNDYDll()");
    running = 0;
}

int statusSCANNDY(void)
{
    trace("statusSCANNDY()");
    return running && device() != NULL;
}

void debugSCANNDYDll(int on)
{
    debug |= on;
    trace("debugSCANNDYDll(%d)", on);
    debug = on;
}

/* reads dataset index (from 0) of a bank into text; returns the number of datasets read up to it */
static int scan_bank(int bank, int index, char *text, int size, int *error)
{
    char path[FILENAME_MAX];
    char line[4096];
    FILE *file;
    int count = 0;
    *error = 0;
    if (bank_file(path, bank) == NULL)
    {
        *error = ERR_NO_SCANNER;
        return -1;
    }
    file = fopen(path, "r");
    if (file == NULL)
        return 0;
    while (fgets(line, sizeof line, file) != NULL)
    {
        if (count++ == index)
        {
            line[strcspn(line, "\r\n")] = '\0';
            snprintf(text, size, "%s", line);
            break;
        }
    }
    fclose(file);
    return count;
}

int countSCANNDY(int bank)
{
    char text[1];
    int error;
    trace("countSCANNDY(%d)", bank);
    return scan_bank(bank, -1, text, sizeof text, &error);
}

int readSCANNDY(int bank, int index, char *text, int size, unsigned int *number)
{
    int error;
    trace("readSCANNDY(%d, %d)", bank, index);
    if (index < 0 || size <= 0)
        return ERR_PARAMETER;
    if (scan_bank(bank, index, text, size, &error) <= index)
        return error != 0 ? error : ERR_PARAMETER;
    *number = (unsigned int)index + 1;
    return 0;
}

int eraseSCANNDY(int bank)
{
    char path[FILENAME_MAX];
    trace("eraseSCANNDY(%d)", bank);
    if (bank_file(path, bank) == NULL)
        return ERR_NO_SCANNER;
    remove(path);
    return 0;
}

int writeSCANNDY(int bank, const char *text)
{
    char path[FILENAME_MAX];
    FILE *file;
    trace("writeSCANNDY(%d, %s)", bank, text);
    if (bank_file(path, bank) == NULL)
        return ERR_NO_SCANNER;
    file = fopen(path, "a");
    if (file == NULL)
        return ERR_FILE;
    fprintf(file, "%s\n", text);
    fclose(file);
    return 0;
}

/* copies a file into the scanner's folder under name; a missing or empty file is refused */
static int take_file(const char *file, const char *name)
{
    char path[FILENAME_MAX];
    char buffer[4096];
    FILE *in, *out;
    size_t n, total = 0;
    if (device_file(path, name) == NULL)
        return ERR_NO_SCANNER;
    in = fopen(file, "rb");
    if (in == NULL)
        return ERR_FILE;
    n = fread(buffer, 1, sizeof buffer, in);
    if (n == 0)
    {
        fclose(in);
        return ERR_FILE;
    }
    out = fopen(path, "wb");
    if (out == NULL)
    {
        fclose(in);
        return ERR_FILE;
    }
    for (; n > 0; n = fread(buffer, 1, sizeof buffer, in))
        total += fwrite(buffer, 1, n, out);
    fclose(in);
    fclose(out);
    return total > 0 ? 0 : ERR_FILE;
}

int configSCANNDY(const char *file)
{
    trace("configSCANNDY(%s)", file);
    return take_file(file, "config");
}

int firmwareSCANNDY(const char *file)
{
    trace("firmwareSCANNDY(%s)", file);
    return take_file(file, "firmware");
}
