#!/bin/sh
# Launcher of the WordPad stand-in (WordPad.cs), copied by the build as WordPad.exe beside the
# program: Mono starts a program it finds by name on the PATH only when it is native, so this runs
# the stand-in beside it with mono.
exec mono "$(dirname "$0")/WordPadStandIn.exe" "$@"
