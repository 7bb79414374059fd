/*
 * Stand-in for the Windows API (Kernel32, User32, powrprof, iphlpapi), the device support
 * library DCPPluginSupportDLL.dll and the PWR support DLL, for running the Control Point under
 * Mono on Linux. It exports only the functions the Control Point calls, and reads the machine
 * from the folder named by DCP_HOST_ROOT (unset: /), laid out like Linux: sys/class/power_supply,
 * sys/firmware/dmi/tables, sys/class/dmi/id/chassis_type, sys/class/leds, sys/class/drm,
 * sys/firmware/acpi/platform_profile, proc/meminfo, proc/net/route. What Linux has no file for is
 * kept in small state files of its own under dcp/: windows (the windows of other programs, one
 * "handle<TAB>class<TAB>title" row each), posted (what was posted or sent to them and which were
 * raised), als_enabled, m09_hotkeys, adbm (the ADBM message).
 */
#include <dirent.h>
#include <net/if.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

/* ---- host folder ---- */

static void host_path(char *out, size_t n, const char *rel)
{
    const char *root = getenv("DCP_HOST_ROOT");
    snprintf(out, n, "%s/%s", (root && *root) ? root : "", rel);
}

/* Reads a whole small file under the host folder; 0 when it is missing. */
static int read_text(const char *rel, char *buf, size_t n)
{
    char path[4096];
    host_path(path, sizeof path, rel);
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    size_t len = fread(buf, 1, n - 1, f);
    fclose(f);
    buf[len] = 0;
    while (len > 0 && (buf[len - 1] == '\n' || buf[len - 1] == ' ')) buf[--len] = 0;
    return 1;
}

static long read_long(const char *rel, long fallback)
{
    char buf[64];
    return read_text(rel, buf, sizeof buf) ? strtol(buf, NULL, 10) : fallback;
}

static int write_text(const char *rel, const char *text)
{
    char path[4096];
    host_path(path, sizeof path, rel);
    FILE *f = fopen(path, "w");
    if (!f) return 0;
    fputs(text, f);
    fclose(f);
    return 1;
}

static void append_text(const char *rel, const char *text)
{
    char path[4096];
    host_path(path, sizeof path, rel);
    FILE *f = fopen(path, "a");
    if (f) { fputs(text, f); fclose(f); }
}

/* Finds the first entry of a folder whose name contains part (and, if given, whose file
 * "file" exists); writes "dir/entry" to out. */
static int find_entry(const char *dir, const char *part, const char *file, char *out, size_t n)
{
    char path[4096], probe[4096];
    host_path(path, sizeof path, dir);
    DIR *d = opendir(path);
    if (!d) return 0;
    struct dirent *e;
    int found = 0;
    while (!found && (e = readdir(d)) != NULL) {
        if (e->d_name[0] == '.' || strstr(e->d_name, part) == NULL) continue;
        snprintf(out, n, "%s/%s", dir, e->d_name);
        if (!file) { found = 1; break; }
        char buf[8];
        snprintf(probe, sizeof probe, "%s/%s", out, file);
        found = read_text(probe, buf, sizeof buf);
    }
    closedir(d);
    return found;
}

static int find_supply(const char *type, char *out, size_t n)
{
    char path[4096], probe[4200], buf[32];
    host_path(path, sizeof path, "sys/class/power_supply");
    DIR *d = opendir(path);
    if (!d) return 0;
    struct dirent *e;
    int found = 0;
    while (!found && (e = readdir(d)) != NULL) {
        if (e->d_name[0] == '.') continue;
        snprintf(out, n, "sys/class/power_supply/%s", e->d_name);
        snprintf(probe, sizeof probe, "%s/type", out);
        if (read_text(probe, buf, sizeof buf) && strcmp(buf, type) == 0) {
            snprintf(probe, sizeof probe, "%s/present", out);
            found = read_long(probe, 1) != 0;
        }
    }
    closedir(d);
    return found;
}

static long supply_long(const char *supply, const char *name, long fallback)
{
    char rel[4200];
    snprintf(rel, sizeof rel, "%s/%s", supply, name);
    return read_long(rel, fallback);
}

static int supply_text(const char *supply, const char *name, char *buf, size_t n)
{
    char rel[4200];
    snprintf(rel, sizeof rel, "%s/%s", supply, name);
    return read_text(rel, buf, n);
}

/* ---- Kernel32 ---- */

typedef struct {
    uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, SystemStatusFlag;
    int32_t BatteryLifeTime, BatteryFullLifeTime;
} SYSTEM_POWER_STATUS;

int GetSystemPowerStatus(SYSTEM_POWER_STATUS *s)
{
    char ac[4096], bat[4096], status[64] = "";
    int has_ac = find_supply("Mains", ac, sizeof ac);
    int has_bat = find_supply("Battery", bat, sizeof bat);
    memset(s, 0, sizeof *s);
    s->BatteryLifeTime = -1;
    s->BatteryFullLifeTime = -1;
    if (has_bat) supply_text(bat, "status", status, sizeof status);
    if (has_ac) s->ACLineStatus = supply_long(ac, "online", 0) ? 1 : 0;
    else s->ACLineStatus = (has_bat && strcmp(status, "Discharging") == 0) ? 0 : 1;
    if (!has_bat) {
        s->BatteryFlag = 128;
        s->BatteryLifePercent = 255;
        return 1;
    }
    long percent = supply_long(bat, "capacity", 0);
    s->BatteryLifePercent = (uint8_t)percent;
    s->BatteryFlag = percent < 5 ? 4 : percent < 33 ? 2 : percent > 66 ? 1 : 0;
    if (strcmp(status, "Charging") == 0) s->BatteryFlag |= 8;
    if (strcmp(status, "Discharging") == 0) {
        long energy = supply_long(bat, "energy_now", -1), power = supply_long(bat, "power_now", -1);
        if (energy < 0 || power < 0) {
            energy = supply_long(bat, "charge_now", -1);
            power = supply_long(bat, "current_now", -1);
        }
        if (energy >= 0 && power > 0) s->BatteryLifeTime = (int32_t)(energy * 3600 / power);
    }
    return 1;
}

/* 'RSMB': the raw SMBIOS table behind a RawSMBIOSData header. */
uint32_t GetSystemFirmwareTable(uint32_t provider, uint32_t id, uint8_t *buffer, uint32_t size)
{
    char path[4096];
    uint8_t entry[32] = {0};
    static uint8_t table[65536];
    if (provider != 0x52534D42) return 0;
    host_path(path, sizeof path, "sys/firmware/dmi/tables/DMI");
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    uint32_t length = (uint32_t)fread(table, 1, sizeof table, f);
    fclose(f);
    uint8_t major = 3, minor = 0;
    host_path(path, sizeof path, "sys/firmware/dmi/tables/smbios_entry_point");
    if ((f = fopen(path, "rb")) != NULL) {
        size_t n = fread(entry, 1, sizeof entry, f);
        fclose(f);
        if (n > 8 && memcmp(entry, "_SM3_", 5) == 0) { major = entry[7]; minor = entry[8]; }
        else if (n > 7 && memcmp(entry, "_SM_", 4) == 0) { major = entry[6]; minor = entry[7]; }
    }
    uint32_t needed = 8 + length;
    if (buffer == NULL || size < needed) return needed;
    buffer[0] = 0; buffer[1] = major; buffer[2] = minor; buffer[3] = 0;
    memcpy(buffer + 4, &length, 4);
    memcpy(buffer + 8, table, length);
    return needed;
}

typedef struct {
    uint32_t dwLength, dwMemoryLoad;
    uint64_t ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile;
    uint64_t ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

static uint64_t meminfo(const char *text, const char *name)
{
    const char *p = strstr(text, name);
    return p ? strtoull(p + strlen(name), NULL, 10) * 1024 : 0;
}

int GlobalMemoryStatusEx(MEMORYSTATUSEX *m)
{
    static char text[16384];
    if (!read_text("proc/meminfo", text, sizeof text)) return 0;
    m->ullTotalPhys = meminfo(text, "MemTotal:");
    m->ullAvailPhys = meminfo(text, "MemAvailable:");
    m->ullTotalPageFile = m->ullTotalPhys + meminfo(text, "SwapTotal:");
    m->ullAvailPageFile = m->ullAvailPhys + meminfo(text, "SwapFree:");
    m->ullTotalVirtual = m->ullTotalPageFile;
    m->ullAvailVirtual = m->ullAvailPageFile;
    m->ullAvailExtendedVirtual = 0;
    m->dwMemoryLoad = m->ullTotalPhys ? (uint32_t)(100 - m->ullAvailPhys * 100 / m->ullTotalPhys) : 0;
    return 1;
}

/* ---- User32: the windows of other programs are rows of dcp/windows ---- */

void *RegisterPowerSettingNotification(void *recipient, const GUID *setting, int flags)
{
    return (void *)1;
}

uint32_t RegisterWindowMessage(const char *name)
{
    static char *names[256];
    static int count;
    for (int i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0) return 0xC000 + i;
    if (count == 256) return 0;
    names[count] = strdup(name);
    return 0xC000 + count++;
}

intptr_t FindWindow(const char *className, const char *title)
{
    static char text[65536];
    if (!read_text("dcp/windows", text, sizeof text)) return 0;
    for (char *line = strtok(text, "\n"); line; line = strtok(NULL, "\n")) {
        char *cls = strchr(line, '\t');
        char *name = cls ? strchr(cls + 1, '\t') : NULL;
        if (!name) continue;
        *cls++ = 0;
        *name++ = 0;
        if ((!className || strcmp(className, cls) == 0) && (!title || strcmp(title, name) == 0))
            return (intptr_t)strtol(line, NULL, 0);
    }
    return 0;
}

static int known_window(intptr_t hwnd)
{
    static char text[65536];
    if (!read_text("dcp/windows", text, sizeof text)) return 0;
    for (char *line = strtok(text, "\n"); line; line = strtok(NULL, "\n"))
        if (strtol(line, NULL, 0) == hwnd) return 1;
    return 0;
}

static int record(const char *what, intptr_t hwnd, long msg, long wParam, long lParam)
{
    char row[256];
    if (!known_window(hwnd)) return 0;
    snprintf(row, sizeof row, "%s %ld %ld %ld %ld\n", what, (long)hwnd, msg, wParam, lParam);
    append_text("dcp/posted", row);
    return 1;
}

int PostMessage(int hwnd, uint32_t msg, int wParam, int lParam)
{
    return record("post", hwnd, msg, wParam, lParam);
}

intptr_t SendMessage(intptr_t hwnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
    record("send", hwnd, msg, wParam, lParam);
    return 0;
}

int SetWindowPos(intptr_t hwnd, int after, int x, int y, int cx, int cy, int flags)
{
    return record("raise", hwnd, flags, x, y);
}

/* ---- powrprof: the active scheme from the platform profile ---- */

static const struct { const char *profile; GUID guid; const char *name; } schemes[] = {
    { "balanced", { 0x381b4222, 0xf694, 0x41f0, { 0x96, 0x85, 0xff, 0x5b, 0xb2, 0x60, 0xdf, 0x2e } }, "Balanced" },
    { "performance", { 0x8c5e7fda, 0xe8bf, 0x4a96, { 0x9a, 0x85, 0xa6, 0xe2, 0x3a, 0x8c, 0x63, 0x5c } }, "High performance" },
    { "low-power", { 0xa1841308, 0x3541, 0x4fab, { 0xbc, 0x81, 0xf7, 0x15, 0x56, 0xf2, 0x0b, 0x4a } }, "Power saver" },
};

uint32_t PowerGetActiveScheme(void *root, GUID **active)
{
    char profile[64] = "balanced";
    read_text("sys/firmware/acpi/platform_profile", profile, sizeof profile);
    for (size_t i = 0; i < sizeof schemes / sizeof schemes[0]; i++) {
        if (strcmp(profile, schemes[i].profile) == 0) {
            *active = malloc(sizeof(GUID));
            **active = schemes[i].guid;
            return 0;
        }
    }
    return 2; /* ERROR_FILE_NOT_FOUND */
}

uint32_t PowerReadFriendlyName(void *root, const GUID *scheme, const GUID *subgroup, const GUID *setting,
                               uint8_t *buffer, uint32_t *size)
{
    for (size_t i = 0; i < sizeof schemes / sizeof schemes[0]; i++) {
        if (memcmp(scheme, &schemes[i].guid, sizeof(GUID)) != 0) continue;
        const char *name = schemes[i].name;
        uint32_t needed = (uint32_t)(strlen(name) + 1) * 2;
        if (buffer == NULL) { *size = needed; return 0; }
        if (*size < needed) { *size = needed; return 234; /* ERROR_MORE_DATA */ }
        for (uint32_t c = 0; c <= strlen(name); c++) { buffer[2 * c] = (uint8_t)name[c]; buffer[2 * c + 1] = 0; }
        *size = needed;
        return 0;
    }
    return 2;
}

/* ---- iphlpapi: the route table from proc/net/route ---- */

uint32_t GetIpForwardTable(uint32_t *table, uint32_t *size, int order)
{
    static char text[65536];
    uint32_t rows[256][14];
    uint32_t count = 0;
    if (!read_text("proc/net/route", text, sizeof text)) return 1168; /* ERROR_NOT_FOUND */
    char *line = strtok(text, "\n");
    for (line = strtok(NULL, "\n"); line && count < 256; line = strtok(NULL, "\n")) {
        char iface[64];
        unsigned dest, gateway, flags, refcnt, use, metric, mask;
        if (sscanf(line, "%63s %x %x %x %u %u %u %x", iface, &dest, &gateway, &flags, &refcnt, &use, &metric, &mask) != 8) continue;
        memset(rows[count], 0, sizeof rows[count]);
        rows[count][0] = dest;
        rows[count][1] = mask;
        rows[count][3] = gateway;
        rows[count][4] = if_nametoindex(iface);
        rows[count][5] = (flags & 2) ? 4 : 3; /* indirect or direct */
        rows[count][6] = 3;                   /* static */
        rows[count][9] = metric;
        count++;
    }
    uint32_t needed = 4 + count * sizeof rows[0];
    if (table == NULL || *size < needed) { *size = needed; return 122; /* ERROR_INSUFFICIENT_BUFFER */ }
    table[0] = count;
    memcpy(table + 1, rows, count * sizeof rows[0]);
    return 0;
}

/* ---- DCPPluginSupportDLL ---- */

int InitGlobals(void) { return 1; }
void ReleaseGlobals(void) { }

/* 1 for a portable chassis type (SMBIOS 3.3 table 17), 0 for any other, -1 when unknown. */
int IsPortable(void)
{
    static const int portable[] = { 8, 9, 10, 11, 12, 14, 18, 21, 30, 31, 32 };
    long type = read_long("sys/class/dmi/id/chassis_type", -1);
    if (type < 0) return -1;
    for (size_t i = 0; i < sizeof portable / sizeof portable[0]; i++)
        if (type == portable[i]) return 1;
    return 0;
}

uint32_t IsThermalSensorSupported(void)
{
    char found[4096];
    return find_entry("sys/class/thermal", "thermal_zone", NULL, found, sizeof found);
}

static int kbd_led(char *out, size_t n)
{
    return find_entry("sys/class/leds", "kbd_backlight", "brightness", out, n);
}

int KbdBacklightSupport(void)
{
    char led[4096];
    return kbd_led(led, sizeof led);
}

/* KBD_ILL_OFF (1) while the backlight is dark, else KBD_ILL_AUTO_ALSACTON_ACTOFF (8). */
int GetKbdLightState(uint8_t *state)
{
    char led[4096], rel[4200];
    if (!kbd_led(led, sizeof led)) return 0;
    snprintf(rel, sizeof rel, "%s/brightness", led);
    *state = read_long(rel, 0) == 0 ? 1 : 8;
    return 1;
}

int SetKbdLightState(uint8_t *state)
{
    char led[4096], rel[4200], value[32];
    if (!kbd_led(led, sizeof led)) return 0;
    snprintf(rel, sizeof rel, "%s/max_brightness", led);
    snprintf(value, sizeof value, "%ld\n", *state == 1 ? 0L : read_long(rel, 1));
    snprintf(rel, sizeof rel, "%s/brightness", led);
    return write_text(rel, value);
}

int HasAlsSupport(void)
{
    char found[4096];
    return find_entry("sys/bus/iio/devices", "iio:device", "in_illuminance_raw", found, sizeof found);
}

int GetALSStatus(uint8_t *enabled)
{
    if (!HasAlsSupport()) return 0;
    *enabled = read_long("dcp/als_enabled", 1) != 0;
    return 1;
}

int SetALSStatus(int enabled)
{
    return HasAlsSupport() && write_text("dcp/als_enabled", enabled ? "1\n" : "0\n");
}

static int privacy_file(char *out, size_t n)
{
    char dir[4096];
    if (!find_entry("sys/class/drm", "", "privacy-screen-sw-state", dir, sizeof dir)) return 0;
    snprintf(out, n, "%s/privacy-screen-sw-state", dir);
    return 1;
}

int IsPrivacySupported(void)
{
    char file[4200];
    return privacy_file(file, sizeof file);
}

int IsPrivacyEnabled(void)
{
    char file[4200], state[32];
    return privacy_file(file, sizeof file) && read_text(file, state, sizeof state) && strcmp(state, "Enabled") == 0;
}

int SetPrivacyPanel(int enabled)
{
    char file[4200];
    return privacy_file(file, sizeof file) && write_text(file, enabled ? "Enabled\n" : "Disabled\n");
}

int HasM09HotkeySupport(void)
{
    return read_long("dcp/m09_hotkeys", 0) != 0;
}

/* The maker of battery battIndex (1 is the first) is Torritix. */
int ThisIsTorritixBattery(uint8_t *answer, uint64_t battIndex)
{
    char bat[4096], maker[128] = "";
    if (battIndex != 1 || !find_supply("Battery", bat, sizeof bat)) return 0;
    supply_text(bat, "manufacturer", maker, sizeof maker);
    *answer = strcasestr(maker, "Torritix") != NULL;
    return 1;
}

/* Battery charge disable: the battery's charge_behaviour is inhibit-charge. */
int IsBCDEnable(void)
{
    char bat[4096], behaviour[128] = "";
    if (!find_supply("Battery", bat, sizeof bat) || !supply_text(bat, "charge_behaviour", behaviour, sizeof behaviour))
        return 0;
    return strstr(behaviour, "[inhibit-charge]") != NULL || strcmp(behaviour, "inhibit-charge") == 0;
}

/* ---- the PWR support DLL ---- */

/* Copies the ADBM message (dcp/adbm) into the caller's 256-byte buffer; 0 when there is none. */
int GetADBLString(char *buffer)
{
    char text[256];
    if (!read_text("dcp/adbm", text, sizeof text) || text[0] == 0) return 0;
    strcpy(buffer, text);
    return 1;
}
