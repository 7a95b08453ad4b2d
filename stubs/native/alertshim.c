/* Stand-in for the Windows console and window calls (Kernel32.Dll, user32.dll) and for the
 * maker's file-encryption library (DOTNETZFED.dll) that the program calls through DllImport.
 * Mono maps those names here (AlertEngine.exe.config). There is no console window: the title is
 * kept in memory, no window is found, and the window calls answer as for no window.
 * DecryptFileEx decrypts nothing: it copies the input file to the output file. */
#include <stdio.h>
#include <string.h>

static char console_title[1024];

int SetConsoleTitle(const char *title)
{
    strncpy(console_title, title ? title : "", sizeof console_title - 1);
    return 1;
}

int GetConsoleTitle(char *buffer, int size)
{
    if (buffer == NULL || size <= 0)
        return 0;
    strncpy(buffer, console_title, size - 1);
    buffer[size - 1] = '\0';
    return (int)strlen(buffer);
}

void *FindWindow(const char *class_name, const char *window_name)
{
    return NULL;
}

void *GetSystemMenu(void *window, int revert)
{
    return NULL;
}

int GetMenuItemCount(void *menu)
{
    return -1;
}

int DeleteMenu(void *menu, unsigned int position, unsigned int flags)
{
    return 0;
}

int ShowWindow(void *window, int show)
{
    return 0;
}

short DecryptFileEx(const char *input_path, const char *output_path, const char *password)
{
    FILE *in = fopen(input_path, "rb");
    FILE *out;
    char buffer[8192];
    size_t n;

    if (in == NULL)
        return -1;
    out = fopen(output_path, "wb");
    if (out == NULL) {
        fclose(in);
        return -1;
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}
