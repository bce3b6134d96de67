#!/bin/sh
# Stand-in for the browser (not the real one): Mono runs this file when the About picture asks
# to open its address, with the address as the path it was started by ($0). It only prints the
# address, and appends it to $FILESPLITTER_BROWSER_LOG when that is set.
address="http://$(printf '%s' "${0#*http:}" | sed 's|^/*||')"
echo "browser stand-in: open $address"
if [ -n "$FILESPLITTER_BROWSER_LOG" ]; then
    echo "$address" >> "$FILESPLITTER_BROWSER_LOG"
fi
