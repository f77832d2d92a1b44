#!/usr/bin/env bash
# Stand-in setup for a flight simulator, which this machine lacks: copies the aircraft files
# of stubs/simulator/ to FOLDER and registers FOLDER as that simulator's SetupPath in HKLM,
# where the installer looks for it. Under Mono, HKLM lies under MONO_REGISTRY_PATH when set.
set -e
case "$1" in
  FSX) key='SOFTWARE\Microsoft\Microsoft Games\Flight Simulator\10.0' ;;
  FSXSE) key='SOFTWARE\Microsoft\Microsoft Games\Flight Simulator - Steam Edition\10.0' ;;
  P3D) key='SOFTWARE\Lockheed Martin\Prepar3D v2' ;;
  *) echo "usage: $0 FSX|FSXSE|P3D FOLDER" >&2; exit 2 ;;
esac
[ -n "$2" ] || { echo "usage: $0 FSX|FSXSE|P3D FOLDER" >&2; exit 2; }
mkdir -p "$2"
cp -r "$(dirname "$0")/simulator/." "$2"
folder=$(cd "$2" && pwd)
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"$key\").SetValue(\"SetupPath\", @\"$folder\");"
echo "$1 stand-in registered at $folder"
