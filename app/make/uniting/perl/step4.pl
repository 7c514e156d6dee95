# Stand-in for step 4 of the product's Perl site builder: the style sheet style.css from the site's
# layout colours and font (DT_LAYOUT, the font's name for its code) and its own style sheet
# (DT_STYLE_SHEET).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($l) = rows("SELECT BKCOLOR, CHAR_COLOR, CHAR_CLR_LINK_UNVISIT, CHAR_CLR_LINK_VISIT, CHAR_CLR_LINK_SELECT, BASIC_FONT_KIND FROM DT_LAYOUT WHERE SITE_ID = \@site");
my ($s) = rows("SELECT STYLE_SHEET FROM DT_STYLE_SHEET WHERE SITE_ID = \@site");
$l ||= ['', '', '', '', '', ''];
write_file('style.css', "body { background-color: $l->[0]; color: $l->[1]; font-family: " . font($l->[5]) . "; }\n"
    . "a:link { color: $l->[2]; }\na:visited { color: $l->[3]; }\na:hover, a:active { color: $l->[4]; }\n"
    . ($s ? $s->[0] : '') . "\n");
dump_tables(qw(DT_LAYOUT DT_STYLE_SHEET));
