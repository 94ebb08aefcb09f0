/*
 * Stand-in for WindowerHelper.dll, the native helper library of the Windower host program,
 * which cannot be had here. It draws nothing and drives no game: each text-helper and
 * keyboard-helper call prints one line with its values on standard output, and the console
 * helper takes the user's typed commands from standard input, a line each.
 * Built with: gcc -shared -fPIC -o libWindowerHelper.so WindowerHelper.c
 */
#include <stdarg.h>
#include <stdio.h>
#include <string.h>

static int last_handle;
static char command[1024];
static char *args[64];
static short arg_count;

/* Prints one line and flushes it, so that it keeps its place beside the program's own output. */
static void say(const char *format, ...)
{
	va_list values;
	va_start(values, format);
	vprintf(format, values);
	va_end(values);
	putchar('\n');
	fflush(stdout);
}

static int create(const char *kind, const char *name)
{
	say("Create%sHelper %d %s", kind, ++last_handle, name);
	return last_handle;
}

int CreateTextHelper(char *name) { return create("Text", name); }
void DeleteTextHelper(int helper) { say("DeleteTextHelper %d", helper); }
void CTHCreateTextObject(int helper, char *name) { say("CTHCreateTextObject %d %s", helper, name); }
void CTHDeleteTextObject(int helper, char *name) { say("CTHDeleteTextObject %d %s", helper, name); }
void CTHSetText(int helper, char *name, char *text) { say("CTHSetText %d %s %s", helper, name, text); }
void CTHSetVisibility(int helper, char *name, int visible) { say("CTHSetVisibility %d %s %d", helper, name, visible); }
void CTHSetFont(int helper, char *name, unsigned char *font, short height) { say("CTHSetFont %d %s %s %d", helper, name, (char *)font, height); }
void CTHSetColor(int helper, char *name, unsigned char a, unsigned char r, unsigned char g, unsigned char b) { say("CTHSetColor %d %s %d,%d,%d,%d", helper, name, a, r, g, b); }
void CTHSetLocation(int helper, char *name, float x, float y) { say("CTHSetLocation %d %s %g,%g", helper, name, x, y); }
void CTHSetBold(int helper, char *name, int bold) { say("CTHSetBold %d %s %d", helper, name, bold); }
void CTHSetItalic(int helper, char *name, int italic) { say("CTHSetItalic %d %s %d", helper, name, italic); }
void CTHSetBGColor(int helper, char *name, unsigned char a, unsigned char r, unsigned char g, unsigned char b) { say("CTHSetBGColor %d %s %d,%d,%d,%d", helper, name, a, r, g, b); }
void CTHSetBGBorderSize(int helper, char *name, float pixels) { say("CTHSetBGBorderSize %d %s %g", helper, name, pixels); }
void CTHSetBGVisibility(int helper, char *name, int visible) { say("CTHSetBGVisibility %d %s %d", helper, name, visible); }
void CTHSetRightJustified(int helper, char *name, int justified) { say("CTHSetRightJustified %d %s %d", helper, name, justified); }
void CTHFlushCommands(int helper) { say("CTHFlushCommands %d", helper); }

int CreateKeyboardHelper(char *name) { return create("Keyboard", name); }
void DeleteKeyboardHelper(int helper) { say("DeleteKeyboardHelper %d", helper); }
void CKHSetKey(int helper, unsigned char key, int down) { say("CKHSetKey %d %d %d", helper, key, down); }
void CKHBlockInput(int helper, int block) { say("CKHBlockInput %d %d", helper, block); }
void CKHSendString(int helper, char *data) { say("CKHSendString %d %s", helper, data); }

int CreateConsoleHelper(char *name) { return create("Console", name); }
void DeleteConsoleHelper(int helper) { say("DeleteConsoleHelper %d", helper); }

/* Reads the next typed line and splits it into its space-separated arguments. */
int CCHIsNewCommand(int helper)
{
	char *arg;
	(void)helper;
	if (!fgets(command, sizeof command, stdin))
		return 0;
	command[strcspn(command, "\r\n")] = '\0';
	arg_count = 0;
	for (arg = strtok(command, " "); arg && arg_count < (short)(sizeof args / sizeof *args); arg = strtok(NULL, " "))
		args[arg_count++] = arg;
	return 1;
}

short CCHGetArgCount(int helper) { (void)helper; return arg_count; }

/* The buffer holds as many characters as the caller's string had: the argument is cut to that. */
void CCHGetArg(int helper, short index, char *buffer)
{
	(void)helper;
	strncpy(buffer, index >= 0 && index < arg_count ? args[index] : "", strlen(buffer));
}
