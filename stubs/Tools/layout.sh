#!/usr/bin/env bash
# Lays out, in the current folder (Smart_Touch's working folder), the Windows paths that the Smart
# Touch download names: cmd.exe; the IDE folder C:\SYLEDEX_Tool\<ver> that Read.GetLocalIDE lists
# (one literal name here, holding "FPPA IDE.exe"); and the IDE that the download starts through cmd,
# C:\SYLEDEX_Tool\<ver>\FPPA IDE.exe. Mono looks for that program under its literal name, then runs
# it with the backslashes turned into slashes, so both names are laid out. All are copies of the
# stand-in ToolStandIn.exe (stubs/Tools), taken from the folder given (default: the current one),
# where the Smart_Touch build puts it. Mono starts only a program file marked executable.
# Usage: stubs/Tools/layout.sh [folder of Smart_Touch.exe]
set -e
tool=${1:-.}/ToolStandIn.exe
install -m 755 "$tool" cmd.exe
install -D -m 755 "$tool" 'C:\SYLEDEX_Tool/0.97/FPPA IDE.exe'
install -m 755 "$tool" 'C:\SYLEDEX_Tool\0.97\FPPA IDE.exe'
install -D -m 755 "$tool" 'C:/SYLEDEX_Tool/0.97/FPPA IDE.exe'
