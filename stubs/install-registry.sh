#!/usr/bin/env bash
# Stand-in for the Control Point's installers: writes into Mono's registry (the folder
# MONO_REGISTRY_PATH names) what the program reads: the Display and Power plug-in registrations
# (Assembly, Class), PWR\SupportDLL, USC\SecurityDeviceInfo, the display settings and storage
# tools, MSInfo's path, and a network class entry that gives the host folder's default-route
# adapter a hardware ID from the built-in supported devices list.
set -e
repo=$(cd "$(dirname "$0")/.." && pwd)
hklm="${MONO_REGISTRY_PATH:?MONO_REGISTRY_PATH must name the registry folder}/LocalMachine"

# reg_key KEY NAME VALUE [NAME VALUE ...]: writes the key's string values (Mono keeps key names in
# lower case).
reg_key()
{
    local dir
    dir="$hklm/$(echo "$1" | tr '\\' / | tr '[:upper:]' '[:lower:]')"
    shift
    mkdir -p "$dir"
    {
        echo "<values>"
        while [ $# -gt 1 ]; do
            printf '<value name="%s" type="string">%s</value>\n' "$1" "$(echo "$2" | sed 's/&/\&amp;/g; s/</\&lt;/g')"
            shift 2
        done
        echo "</values>"
    } > "$dir/values.xml"
}

plugins='Software\Torritix\TorritixControlPoint'
reg_key "$plugins\\DIS" Assembly "$repo/bin/DisplayPluginDLL.dll" Class DisplayPluginDLL.DisplayImplementation1 \
    DisplaySettingsApp "$repo/stubs/bin/DisplaySettings.exe" StorageApp "$repo/stubs/bin/Storage.exe"
reg_key "$plugins\\PWR" Assembly "$repo/bin/PowerPluginDLL.dll" Class PowerPluginDLL.PowerImplementation1 \
    SupportDLL "$repo/out/native/PwrSupport.dll"
reg_key "$plugins\\USC" SecurityDeviceInfo "$repo/out/stubs/SecurityDeviceInfo.dll"
reg_key 'Software\Microsoft\Shared Tools\MSInfo' Path "$repo/stubs/bin/MSInfo32.exe"

adapter=$(awk '$2 == "00000000" { print $1; exit }' "${DCP_HOST_ROOT:-}/proc/net/route" 2>/dev/null || true)
if [ -n "$adapter" ]; then
    reg_key 'SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}\0000' \
        NetCfgInstanceId "$adapter" DriverDesc "$adapter" MatchingDeviceId 'PCI\VEN_8086&DEV_10EA'
fi
