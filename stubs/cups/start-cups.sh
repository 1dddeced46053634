#!/bin/sh
# Starts a private CUPS daemon for PeripheralService: its own config, spool, logs and socket under
# <rundir>/cups, and one cups-pdf queue, Receipt, whose jobs become PDFs in <rundir>/cups-pdf.
# The queue's PPD is cups-pdf's own with one page size, Receipt: 72 mm (204 pt) wide, 4000 pt long.
# Mono 6.8 keeps A4 as the default paper unless the queue's PageSize option equals the PaperKind
# name of a PPD size; a receipt is of kind "Custom", so the option is PageSize=Custom and the PPD
# holds no other size. (Mono never fills PageSettings.PrintableArea; see ReceiptBuilder.)
# cups-pdf reads its settings only from /etc/cups: the instance's file is
# /etc/cups/cups-pdf-<id>.conf, <id> taken from <rundir>.
# Usage: start-cups.sh <rundir>   then: export CUPS_SERVER=<rundir>/cups/cups.sock
# Stop:  kill $(cat <rundir>/cups/cupsd.pid)
set -e
RUN=$(mkdir -p "$1" && cd "$1" && pwd)
C=$RUN/cups
ID=r$(printf %s "$RUN" | md5sum | cut -c1-8)
mkdir -p "$C/etc/ppd" "$C/spool/tmp" "$C/cache" "$C/state" "$C/log" "$C/pdf-spool" "$RUN/cups-pdf"
chmod 755 "$RUN" "$C" "$RUN/cups-pdf"

cat > "$C/cups-files.conf" <<CONF
ServerRoot $C/etc
RequestRoot $C/spool
TempDir $C/spool/tmp
CacheDir $C/cache
StateDir $C/state
AccessLog $C/log/access_log
ErrorLog $C/log/error_log
PageLog $C/log/page_log
SystemGroup root
Printcap $C/printcap
CONF

cat > "$C/cupsd.conf" <<CONF
Listen $C/cups.sock
LogLevel info
Browsing No
WebInterface No
DefaultAuthType None
<Location />
  Order allow,deny
  Allow all
</Location>
<Policy default>
  <Limit All>
    Order deny,allow
  </Limit>
</Policy>
CONF

cat > "/etc/cups/cups-pdf-$ID.conf" <<CONF
Out $RUN/cups-pdf
AnonDirName $RUN/cups-pdf
Spool $C/pdf-spool
Log $C/log
Label 1
Grp root
CONF

sed -e '/^\*\(PageSize\|PageRegion\|ImageableArea\|PaperDimension\) /d' \
    -e 's/^\*DefaultPageSize: .*/*DefaultPageSize: Receipt/' \
    -e 's/^\*DefaultPageRegion: .*/*DefaultPageRegion: Receipt/' \
    -e 's/^\*DefaultImageableArea: .*/*DefaultImageableArea: Receipt/' \
    -e 's/^\*DefaultPaperDimension: .*/*DefaultPaperDimension: Receipt/' \
    -e '/^\*OrderDependency: 100 AnySetup \*PageSize/a *PageSize Receipt/Receipt: "<</PageSize[204 4000]/ImagingBBox null>>setpagedevice"' \
    -e '/^\*OrderDependency: 100 AnySetup \*PageRegion/a *PageRegion Receipt/Receipt: "<</PageSize[204 4000]/ImagingBBox null>>setpagedevice"' \
    -e '/^\*DefaultImageableArea: /a *ImageableArea Receipt/Receipt: "0 0 204 4000"' \
    -e '/^\*DefaultPaperDimension: /a *PaperDimension Receipt/Receipt: "204 4000"' \
    /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd > "$C/Receipt.ppd"

cupsd -f -c "$C/cupsd.conf" -s "$C/cups-files.conf" > "$C/log/cupsd.out" 2>&1 &
echo $! > "$C/cupsd.pid"
for i in $(seq 50); do [ -S "$C/cups.sock" ] && break; sleep 0.1; done
CUPS_SERVER=$C/cups.sock lpadmin -p Receipt -E -v "cups-pdf:/$ID" -P "$C/Receipt.ppd" -o PageSize-default=Custom
CUPS_SERVER=$C/cups.sock lpadmin -d Receipt
echo "cupsd $(cat "$C/cupsd.pid") on $C/cups.sock, queue Receipt -> $RUN/cups-pdf"
