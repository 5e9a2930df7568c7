#!/bin/sh
# Starts UrlZoneMap here, under Mono, with the stand-ins for the Windows host (this folder):
# iexplore.exe on PATH, and, seeded where absent, the registry values every Windows PC has and the
# user's certificate with its key (usuario.pfx, which the CA's enrollment would have installed).
# Build first: dotnet build src/UrlZoneMap.csproj
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}"
export PATH="$stubs:$PATH"

# seed <key folder> <value name> <type> <data>: a registry key of Mono's, written where absent
seed() {
	mkdir -p "$1"
	[ -f "$1/values.xml" ] || printf '<values>\n<value name="%s" type="%s">%s</value>\n</values>\n' "$2" "$3" "$4" > "$1/values.xml"
}
hklm="$MONO_REGISTRY_PATH/LocalMachine/software"
seed "$hklm/microsoft/windows nt/currentversion" ProductName string "Windows 10 Pro"
seed "$hklm/microsoft/internet explorer/version vector" IE string "11.0000"
seed "$hklm/classes/clsid/{884e2049-217d-11da-b2a4-000e7bbb2b09}/inprocserver32" "" string "$stubs/start.sh"
seed "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/internet settings/zones/2" Flags int 71

if [ -z "$(ls "${XDG_CONFIG_HOME:-$HOME/.config}/.mono/certs/My" 2>/dev/null)" ]; then
	certmgr -add -c -p prueba My "$stubs/usuario.pfx" > /dev/null
fi

cd "$stubs/../src/bin/Debug/net48"
exec mono UrlZoneMap.exe
