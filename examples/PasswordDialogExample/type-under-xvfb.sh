#!/bin/bash
# Run inside Xvfb: xvfb-run -a bash examples/PasswordDialogExample/type-under-xvfb.sh [password]
# Starts the example, types the password twice into PasswordDialog with xdotool, presses Enter.
cd "$(dirname "$0")"
mono bin/Debug/net48/PasswordDialogExample.exe & pid=$!
sleep 4
dialog=$(for w in $(xdotool search --maxdepth 1 --onlyvisible --name .); do
  [ "$(xdotool getwindowname "$w")" != "PasswordDialog example" ] && echo "$w"; done | tail -1)
xdotool windowfocus --sync "$dialog" type --delay 50 "${1:-secret12}"
xdotool key Tab type --delay 50 "${1:-secret12}"
xdotool key Return
sleep 3
kill "$pid" 2>/dev/null && echo "The dialog did not close." && exit 1
wait "$pid"
